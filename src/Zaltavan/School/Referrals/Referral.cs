/*
 * Models a referral with a decimal Amount and three optional links, to a student, a user and a
 * referral category, each a nullable id beside its navigation property.
 */
using System;
using Zaltavan.School.Students;
using Zaltavan.School.Users;

namespace Zaltavan.School.Referrals;

public class Referral
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public decimal Amount { get; set; }

    public Guid? StudentId { get; set; }

    public Guid? AppUserId { get; set; }

    public Guid? ReferralCategoryId { get; set; }

    public Student Student { get; set; }

    public AppUser AppUser { get; set; }

    public ReferralCategory ReferralCategory { get; set; }
}
