/*
 * Declares the contract for recording a student leaving school, with DTOs that link each record to
 * a Student and an AppUser, lookups for both, and a certificate download built from one record.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Students;
using Zaltavan.School.Users;

namespace Zaltavan.School.Approvals;

public interface ILeaveSchoolsAppService : ISchoolCrudAppService<LeaveSchoolDto, LeaveSchoolWithNavigationPropertiesDto, GetLeaveSchoolsInput, LeaveSchoolCreateDto, LeaveSchoolUpdateDto>
{
    Task<LeaveSchoolWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid>>> GetStudentLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input);

    /// <summary>
    /// Returns a file rather than a DTO; the implementation renders it from the record named in the
    /// input.
    /// </summary>
    Task<FileDto> GetCertificateAsync(GetCertificateInput input);
}

public class LeaveSchoolDto : EntityDto<Guid>
{
    public string Reason { get; set; }

    public DateTime LeaveDate { get; set; }

    public Guid StudentId { get; set; }

    public Guid AppUserId { get; set; }
}

public class LeaveSchoolCreateDto
{
    /// <summary>
    /// Reason is required and must hold non-whitespace text; LeaveDate, StudentId and AppUserId
    /// carry no attribute.
    /// </summary>
    [Required]
    public string Reason { get; set; }

    public DateTime LeaveDate { get; set; }

    public Guid StudentId { get; set; }

    public Guid AppUserId { get; set; }
}

public class LeaveSchoolUpdateDto : LeaveSchoolCreateDto;

public class GetLeaveSchoolsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? StudentId { get; set; }

    public Guid? AppUserId { get; set; }
}

public class LeaveSchoolWithNavigationPropertiesDto
{
    public LeaveSchoolDto LeaveSchool { get; set; }

    public StudentDto Student { get; set; }

    public AppUserDto AppUser { get; set; }
}

/// <summary>
/// Carries only the id of the LeaveSchool record whose certificate is wanted.
/// </summary>
public class GetCertificateInput
{
    public Guid LeaveSchoolId { get; set; }
}
