/*
 * Declares the contact-person service contract and DTOs: a student lookup keyed by Guid? since the
 * student link is optional, a navigation DTO pairing a contact with its student, and an Excel
 * export.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Students;

namespace Zaltavan.School.Contacts;

public interface IContactPersonAppService : ISchoolCrudAppService<ContactPersonDto, ContactPersonWithNavigationPropertiesDto, GetContactPersonsInput, ContactPersonCreateDto, ContactPersonUpdateDto>
{
    Task<ContactPersonWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetStudentLookupAsync(LookupRequestDto input);

    /// <summary>
    /// Takes the same paged filter input as listing and returns the result as a file.
    /// </summary>
    Task<FileDto> GetListToExcelAsync(GetContactPersonsInput input);
}

public class ContactPersonDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public string Relationship { get; set; }

    public string PhoneNumber { get; set; }

    public Guid? StudentId { get; set; }
}

public class ContactPersonCreateDto
{
    [Required]
    public string Name { get; set; }

    public string Relationship { get; set; }

    public string PhoneNumber { get; set; }

    /// <summary>
    /// Nullable, so a contact may be saved with no student.
    /// </summary>
    public Guid? StudentId { get; set; }
}

public class ContactPersonUpdateDto : ContactPersonCreateDto;

public class GetContactPersonsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    /// <summary>
    /// Nullable so a listing request can leave it unset.
    /// </summary>
    public Guid? StudentId { get; set; }
}

public class ContactPersonWithNavigationPropertiesDto
{
    public ContactPersonDto ContactPerson { get; set; }

    public StudentDto Student { get; set; }
}
