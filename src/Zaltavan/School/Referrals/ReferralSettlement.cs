/*
 * Models a settlement amount and date recorded against an optional referral; these amounts are
 * summed into the settled total of the referral summary.
 */
using System;

namespace Zaltavan.School.Referrals;

public class ReferralSettlement
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public decimal Amount { get; set; }

    public DateTime SettlementDate { get; set; }

    public Guid? ReferralId { get; set; }

    public Referral Referral { get; set; }
}
