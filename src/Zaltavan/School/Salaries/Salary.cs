/*
 * Salary for one staff member and one period: Year and Month identify the period, and Amount is
 * what the summaries and the annual cost sync add up.
 */
using System;
using Zaltavan.School.Staffs;

namespace Zaltavan.School.Salaries;

public class Salary
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public int Year { get; set; }

    public int Month { get; set; }

    public decimal Amount { get; set; }

    public Guid? StaffId { get; set; }

    public Guid? PayStructureId { get; set; }

    public Staff Staff { get; set; }

    public PayStructure PayStructure { get; set; }
}
