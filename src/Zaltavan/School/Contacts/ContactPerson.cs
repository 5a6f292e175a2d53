/*
 * A contact with name, relationship and phone, optionally tied to one Student through a nullable
 * key.
 */
using System;
using Zaltavan.School.Students;

namespace Zaltavan.School.Contacts;

public class ContactPerson
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public string Relationship { get; set; }

    public string PhoneNumber { get; set; }

    public Guid? StudentId { get; set; }

    public Student Student { get; set; }
}
