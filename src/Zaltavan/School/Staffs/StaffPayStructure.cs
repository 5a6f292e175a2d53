/*
 * Annual pay plan row: a staff member on a pay structure for Year over Months, with AnnualAmount
 * stored as it was computed at save time.
 */
using System;
using Zaltavan.School.Salaries;

namespace Zaltavan.School.Staffs;

public class StaffPayStructure
{
    public Guid Id { get; set; }

    public int Year { get; set; }

    public int Months { get; set; }

    public decimal AnnualAmount { get; set; }

    public Guid StaffId { get; set; }

    public Guid PayStructureId { get; set; }

    public Staff Staff { get; set; }

    public PayStructure PayStructure { get; set; }
}
