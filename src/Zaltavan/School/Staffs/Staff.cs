/*
 * Staff member entity with optional links to an app user and a job.
 */
using System;
using Zaltavan.School.Users;

namespace Zaltavan.School.Staffs;

public class Staff
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public string PhoneNumber { get; set; }

    public Guid? AppUserId { get; set; }

    public Guid? JobId { get; set; }

    public AppUser AppUser { get; set; }

    public Job Job { get; set; }
}
