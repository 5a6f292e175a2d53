/*
 * A named bunk in one Room, assigned to one AppUser, both by required Guid keys.
 */
using System;
using Zaltavan.School.Rooms;
using Zaltavan.School.Users;

namespace Zaltavan.School.Bunks;

public class Bunk
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public Guid RoomId { get; set; }

    public Guid AppUserId { get; set; }

    public Room Room { get; set; }

    public AppUser AppUser { get; set; }
}
