/*
 * Declares the follow-up service contract, with one lookup for each optional link, and the DTOs
 * that carry follow-up data in and out. Create and update share the same fields. The list input
 * adds free text and one optional id per link on top of paging and sorting, and the navigation
 * result bundles a follow-up with the DTOs of its way, status, student and user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Students;
using Zaltavan.School.Users;

namespace Zaltavan.School.Follows;

public interface IFollowAppService : ISchoolCrudAppService<FollowDto, FollowWithNavigationPropertiesDto, GetFollowsInput, FollowCreateDto, FollowUpdateDto>
{
    Task<FollowWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetFollowUpWayLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetFollowStatusLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetStudentLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input);
}

public class FollowDto : EntityDto<Guid>
{
    public string Content { get; set; }

    public DateTime FollowTime { get; set; }

    public Guid? FollowUpWayId { get; set; }

    public Guid? FollowStatusId { get; set; }

    public Guid? StudentId { get; set; }

    public Guid? AppUserId { get; set; }
}

public class FollowCreateDto
{
    /// <summary>
    /// Only Content is validated, and a blank value fails the default Required check; every link id
    /// may be left null.
    /// </summary>
    [Required]
    public string Content { get; set; }

    /// <summary>
    /// Not nullable, so a request that omits it carries DateTime.MinValue.
    /// </summary>
    public DateTime FollowTime { get; set; }

    public Guid? FollowUpWayId { get; set; }

    public Guid? FollowStatusId { get; set; }

    public Guid? StudentId { get; set; }

    public Guid? AppUserId { get; set; }
}

/// <summary>
/// Declared with no body, so updates accept exactly the create fields and the same validation.
/// </summary>
public class FollowUpdateDto : FollowCreateDto;

public class GetFollowsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? FollowUpWayId { get; set; }

    public Guid? FollowStatusId { get; set; }

    public Guid? StudentId { get; set; }

    public Guid? AppUserId { get; set; }
}

public class FollowWithNavigationPropertiesDto
{
    public FollowDto Follow { get; set; }

    public FollowUpWayDto FollowUpWay { get; set; }

    public FollowStatusDto FollowStatus { get; set; }

    public StudentDto Student { get; set; }

    public AppUserDto AppUser { get; set; }
}
