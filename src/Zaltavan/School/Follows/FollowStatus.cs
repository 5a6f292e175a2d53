/*
 * Models a named follow-up status that a Follow can point to through FollowStatusId.
 */
using System;

namespace Zaltavan.School.Follows;

public class FollowStatus
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
