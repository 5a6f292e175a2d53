/*
 * Holds one approval decision: a remark, a yes-or-no flag and the Approver it belongs to through
 * ApproverId.
 */
using System;

namespace Zaltavan.School.Approvals;

public class ApprovalRecord
{
    public Guid Id { get; set; }

    public string Remark { get; set; }

    public bool IsApproved { get; set; }

    public Guid ApproverId { get; set; }

    public Approver Approver { get; set; }
}
