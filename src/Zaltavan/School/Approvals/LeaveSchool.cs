/*
 * Records a student leaving school on LeaveDate with a reason, linked by required keys to the
 * Student and to an AppUser.
 */
using System;
using Zaltavan.School.Students;
using Zaltavan.School.Users;

namespace Zaltavan.School.Approvals;

public class LeaveSchool
{
    public Guid Id { get; set; }

    public string Reason { get; set; }

    public DateTime LeaveDate { get; set; }

    public Guid StudentId { get; set; }

    public Guid AppUserId { get; set; }

    public Student Student { get; set; }

    public AppUser AppUser { get; set; }
}
