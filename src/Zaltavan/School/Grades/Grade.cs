/*
 * Models a named grade period bounded by StartDate and EndDate and scoped by an optional TenantId.
 */
using System;

namespace Zaltavan.School.Grades;

public class Grade
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime EndDate { get; set; }

    public Guid? TenantId { get; set; }
}
