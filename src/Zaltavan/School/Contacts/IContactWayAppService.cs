/*
 * Declares the contact-way CRUD contract with no extra members; the flat DTO doubles as the
 * navigation DTO and Name is required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Contacts;

public interface IContactWayAppService : ISchoolCrudAppService<ContactWayDto, ContactWayDto, GetContactWaysInput, ContactWayCreateDto, ContactWayUpdateDto>
{
}

public class ContactWayDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class ContactWayCreateDto
{
    [Required]
    public string Name { get; set; }
}

public class ContactWayUpdateDto : ContactWayCreateDto;

public class GetContactWaysInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
