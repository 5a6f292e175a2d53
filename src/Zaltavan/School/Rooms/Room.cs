/*
 * Models a named room with an int Capacity, optionally placed in a Building through a nullable
 * BuildingId.
 */
using System;
using Zaltavan.School.Buildings;

namespace Zaltavan.School.Rooms;

public class Room
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public int Capacity { get; set; }

    public Guid? BuildingId { get; set; }

    public Building Building { get; set; }
}
