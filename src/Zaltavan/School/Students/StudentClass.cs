/*
 * Entity linking one student to one class by id, with navigation properties to both.
 */
using System;
using Zaltavan.School.Classes;

namespace Zaltavan.School.Students;

public class StudentClass
{
    public Guid Id { get; set; }

    public Guid StudentId { get; set; }

    public Guid ClassId { get; set; }

    public Student Student { get; set; }

    public Class Class { get; set; }
}
