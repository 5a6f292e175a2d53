/*
 * Pay unit entity with a Name and an optional category.
 */
using System;

namespace Zaltavan.School.Salaries;

public class PayUnit
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public Guid? PayUnitCategoryId { get; set; }

    public PayUnitCategory PayUnitCategory { get; set; }
}
