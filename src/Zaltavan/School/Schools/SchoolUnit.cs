/*
 * School unit entity, identified by Id and labelled by Name.
 */
using System;

namespace Zaltavan.School.Schools;

public class SchoolUnit
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
