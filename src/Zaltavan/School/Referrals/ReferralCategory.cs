/*
 * Models a named category that a referral can point to through ReferralCategoryId.
 */
using System;

namespace Zaltavan.School.Referrals;

public class ReferralCategory
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
