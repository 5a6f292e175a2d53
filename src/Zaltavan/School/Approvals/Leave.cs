/*
 * One leave of absence for an AppUser from StartTime to EndTime; ReportBackTime stays null until
 * the user reports back.
 */
using System;
using Zaltavan.School.Users;

namespace Zaltavan.School.Approvals;

public class Leave
{
    public Guid Id { get; set; }

    public string Reason { get; set; }

    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }

    public DateTime? ReportBackTime { get; set; }

    public Guid AppUserId { get; set; }

    public AppUser AppUser { get; set; }
}
