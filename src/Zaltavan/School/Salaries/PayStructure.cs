/*
 * Pay structure entity, identified by Id and labelled by Name.
 */
using System;

namespace Zaltavan.School.Salaries;

public class PayStructure
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
