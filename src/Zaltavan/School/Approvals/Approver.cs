/*
 * A named approver tied to one AppUser account through the required AppUserId key.
 */
using System;
using Zaltavan.School.Users;

namespace Zaltavan.School.Approvals;

public class Approver
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public Guid AppUserId { get; set; }

    public AppUser AppUser { get; set; }
}
