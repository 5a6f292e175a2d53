/*
 * Joins one Class to one Staff member through two required keys.
 */
using System;
using Zaltavan.School.Staffs;

namespace Zaltavan.School.Classes;

public class ClassStaff
{
    public Guid Id { get; set; }

    public Guid ClassId { get; set; }

    public Guid StaffId { get; set; }

    public Class Class { get; set; }

    public Staff Staff { get; set; }
}
