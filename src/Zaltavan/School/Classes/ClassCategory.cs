/*
 * A class category identified by Guid with only a name.
 */
using System;

namespace Zaltavan.School.Classes;

public class ClassCategory
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
