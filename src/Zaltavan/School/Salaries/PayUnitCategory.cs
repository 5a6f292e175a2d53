/*
 * Entity that groups pay units, labelled by Name.
 */
using System;

namespace Zaltavan.School.Salaries;

public class PayUnitCategory
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
