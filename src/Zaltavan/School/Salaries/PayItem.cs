/*
 * Entity that ties an amount to an optional salary and an optional pay unit, and exposes both
 * navigations.
 */
using System;

namespace Zaltavan.School.Salaries;

public class PayItem
{
    public Guid Id { get; set; }

    public decimal Amount { get; set; }

    public Guid? SalaryId { get; set; }

    public Guid? PayUnitId { get; set; }

    public Salary Salary { get; set; }

    public PayUnit PayUnit { get; set; }
}
