/*
 * Declares the student service and its data shapes. The generic CRUD contract takes the student
 * DTOs, and extra calls add a lookup per referenced entity, Excel exports, a lookup by user,
 * serial numbering, class placement checks and bulk attachments. Create and update share one shape
 * with only Name required, and the list input adds free text and one optional filter per foreign
 * key to paging and sorting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Attachments;
using Zaltavan.School.Classes;
using Zaltavan.School.Contacts;
using Zaltavan.School.Grades;
using Zaltavan.School.Rooms;
using Zaltavan.School.Schools;
using Zaltavan.School.Shared;
using Zaltavan.School.Terms;
using Zaltavan.School.Users;

namespace Zaltavan.School.Students;

public interface IStudentAppService : ISchoolCrudAppService<StudentDto, StudentWithNavigationPropertiesDto, GetStudentsInput, StudentCreateDto, StudentUpdateDto>
{
    Task<StudentWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetTermLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetGradeLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetClassLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetContactWayLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetSchoolUnitLookupAsync(LookupRequestDto input);

    /// <summary>
    /// Rooms use a non-nullable Guid lookup key, unlike the other six lookups here, even though
    /// RoomId on the student is nullable.
    /// </summary>
    Task<PagedResultDto<LookupDto<Guid>>> GetRoomLookupAsync(LookupRequestDto input);

    Task<FileDto> GetListToExcelAsync(GetStudentsInput input);

    /// <summary>
    /// Exports the contact people linked to the students that match these filters, not the students
    /// themselves; the result only names a temporary file, to be fetched later by its token.
    /// </summary>
    Task<FileDto> GetContactPersonListToExcelAsync(GetStudentsInput input);

    /// <summary>
    /// The id is the linked user's id, not the student's; with no linked student the answer is
    /// null.
    /// </summary>
    Task<StudentDto> GetByUserAsync(Guid id);

    Task<string> GenerateSerialNumberAsync(Guid id);

    /// <summary>
    /// Throws when the student is not placed in that class, where IsInClassAsync would answer
    /// false.
    /// </summary>
    Task<StudentClassDto> GetStudentClassAsync(Guid studentId, Guid classId);

    Task<bool> IsInClassAsync(Guid studentId, Guid classId);

    Task<List<AttachmentDto>> CreateAttachmentsAsync(AttachmentCreateBulkDto input);
}

public class StudentDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public string SerialNumber { get; set; }

    public string PhoneNumber { get; set; }

    public Guid? AppUserId { get; set; }

    public Guid? TermId { get; set; }

    public Guid? GradeId { get; set; }

    public Guid? ClassId { get; set; }

    public Guid? ContactWayId { get; set; }

    public Guid? SchoolUnitId { get; set; }

    public Guid? RoomId { get; set; }
}

public class StudentCreateDto
{
    /// <summary>
    /// Model validation rejects a missing or empty name, which the MVC filter answers with 400.
    /// </summary>
    [Required]
    public string Name { get; set; }

    /// <summary>
    /// May be given here; GenerateSerialNumberAsync later overwrites it with its own format.
    /// </summary>
    public string SerialNumber { get; set; }

    public string PhoneNumber { get; set; }

    public Guid? AppUserId { get; set; }

    public Guid? TermId { get; set; }

    public Guid? GradeId { get; set; }

    public Guid? ClassId { get; set; }

    public Guid? ContactWayId { get; set; }

    public Guid? SchoolUnitId { get; set; }

    public Guid? RoomId { get; set; }
}

public class StudentUpdateDto : StudentCreateDto;

public class GetStudentsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? AppUserId { get; set; }

    public Guid? TermId { get; set; }

    public Guid? GradeId { get; set; }

    public Guid? ClassId { get; set; }

    public Guid? ContactWayId { get; set; }

    public Guid? SchoolUnitId { get; set; }

    public Guid? RoomId { get; set; }
}

public class StudentWithNavigationPropertiesDto
{
    public StudentDto Student { get; set; }

    public AppUserDto AppUser { get; set; }

    public TermDto Term { get; set; }

    public GradeDto Grade { get; set; }

    public ClassDto Class { get; set; }

    public ContactWayDto ContactWay { get; set; }

    public SchoolUnitDto SchoolUnit { get; set; }

    public RoomDto Room { get; set; }
}
