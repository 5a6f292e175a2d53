/*
 * Entity for a student's time in a class: start date, optional end date and links to both records.
 */
using System;
using Zaltavan.School.Classes;

namespace Zaltavan.School.Students;

public class StudentClassHistory
{
    public Guid Id { get; set; }

    public Guid StudentId { get; set; }

    public Guid ClassId { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public Student Student { get; set; }

    public Class Class { get; set; }
}
