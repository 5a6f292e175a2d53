/*
 * Models a text note that may belong to one referral settlement through a nullable id.
 */
using System;

namespace Zaltavan.School.Referrals;

public class ReferralSettlementNote
{
    public Guid Id { get; set; }

    public string Content { get; set; }

    public Guid? ReferralSettlementId { get; set; }

    public ReferralSettlement ReferralSettlement { get; set; }
}
