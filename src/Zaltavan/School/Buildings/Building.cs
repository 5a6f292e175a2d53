/*
 * A building identified by Guid with only a name.
 */
using System;

namespace Zaltavan.School.Buildings;

public class Building
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
