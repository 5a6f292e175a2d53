/*
 * One staff member's cost for one fiscal year; both keys are required Guids.
 */
using System;
using Zaltavan.School.FiscalYears;

namespace Zaltavan.School.Staffs;

public class StaffAnnualCost
{
    public Guid Id { get; set; }

    public decimal Amount { get; set; }

    public Guid StaffId { get; set; }

    public Guid FiscalYearId { get; set; }

    public Staff Staff { get; set; }

    public FiscalYear FiscalYear { get; set; }
}
