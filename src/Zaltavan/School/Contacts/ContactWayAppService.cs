/*
 * All contact-way operations come from the generic base with flat DTOs.
 */
using System;

namespace Zaltavan.School.Contacts;

public class ContactWayAppService(IServiceProvider services)
    : SchoolAppService<ContactWay, ContactWayDto, ContactWayDto, GetContactWaysInput, ContactWayCreateDto, ContactWayUpdateDto>(services), IContactWayAppService
{
}
