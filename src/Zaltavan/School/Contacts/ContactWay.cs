/*
 * A contact method identified by Guid with only a name.
 */
using System;

namespace Zaltavan.School.Contacts;

public class ContactWay
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
