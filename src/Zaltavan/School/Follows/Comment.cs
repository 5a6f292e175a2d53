/*
 * Models a comment that may belong to one Follow through the nullable FollowId.
 */
using System;

namespace Zaltavan.School.Follows;

public class Comment
{
    public Guid Id { get; set; }

    public string Content { get; set; }

    public Guid? FollowId { get; set; }

    public Follow Follow { get; set; }
}
