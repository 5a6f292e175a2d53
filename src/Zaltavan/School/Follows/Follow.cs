/*
 * Models one follow-up entry: its text, when it happened, and four optional links to a way, a
 * status, a student and a user, each a nullable id paired with a navigation property.
 */
using System;
using Zaltavan.School.Students;
using Zaltavan.School.Users;

namespace Zaltavan.School.Follows;

public class Follow
{
    public Guid Id { get; set; }

    public string Content { get; set; }

    /// <summary>
    /// Not nullable, so every entry has a time; when it is never set it holds DateTime.MinValue.
    /// </summary>
    public DateTime FollowTime { get; set; }

    public Guid? FollowUpWayId { get; set; }

    public Guid? FollowStatusId { get; set; }

    public Guid? StudentId { get; set; }

    public Guid? AppUserId { get; set; }

    public FollowUpWay FollowUpWay { get; set; }

    public FollowStatus FollowStatus { get; set; }

    public Student Student { get; set; }

    public AppUser AppUser { get; set; }
}
