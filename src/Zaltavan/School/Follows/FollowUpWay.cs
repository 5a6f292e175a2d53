/*
 * Models a named follow-up way that a Follow can point to through FollowUpWayId.
 */
using System;

namespace Zaltavan.School.Follows;

public class FollowUpWay
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
