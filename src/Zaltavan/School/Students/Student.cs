/*
 * Student entity: name, serial number and phone beside nullable keys to a user account, term,
 * grade, class, contact way, school unit and room, each with a navigation property for its record.
 */
using System;
using Zaltavan.School.Classes;
using Zaltavan.School.Contacts;
using Zaltavan.School.Grades;
using Zaltavan.School.Rooms;
using Zaltavan.School.Schools;
using Zaltavan.School.Terms;
using Zaltavan.School.Users;

namespace Zaltavan.School.Students;

public class Student
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// GenerateSerialNumberAsync overwrites this with the year and a four-digit sequence, eight
    /// characters in all.
    /// </summary>
    public string SerialNumber { get; set; }

    public string PhoneNumber { get; set; }

    public Guid? AppUserId { get; set; }

    public Guid? TermId { get; set; }

    public Guid? GradeId { get; set; }

    public Guid? ClassId { get; set; }

    public Guid? ContactWayId { get; set; }

    public Guid? SchoolUnitId { get; set; }

    public Guid? RoomId { get; set; }

    public AppUser AppUser { get; set; }

    public Term Term { get; set; }

    public Grade Grade { get; set; }

    public Class Class { get; set; }

    public ContactWay ContactWay { get; set; }

    public SchoolUnit SchoolUnit { get; set; }

    public Room Room { get; set; }
}
