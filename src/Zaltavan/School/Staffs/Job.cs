/*
 * Job entity, identified by Id and labelled by Name.
 */
using System;

namespace Zaltavan.School.Staffs;

public class Job
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
