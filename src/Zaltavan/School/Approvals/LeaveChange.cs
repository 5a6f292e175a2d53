/*
 * Records one extension of a Leave, keeping the end time before and after it.
 */
using System;

namespace Zaltavan.School.Approvals;

public class LeaveChange
{
    public Guid Id { get; set; }

    public DateTime OriginalEndTime { get; set; }

    public DateTime NewEndTime { get; set; }

    public Guid LeaveId { get; set; }

    public Leave Leave { get; set; }
}
