/*
 * Models one reward points entry, a signed int Points with a Reason, optionally tied to an
 * AppUser.
 */
using System;
using Zaltavan.School.Users;

namespace Zaltavan.School.RewardPoints;

public class RewardPointsHistory
{
    public Guid Id { get; set; }

    public string Reason { get; set; }

    public int Points { get; set; }

    public Guid? AppUserId { get; set; }

    public AppUser AppUser { get; set; }
}
