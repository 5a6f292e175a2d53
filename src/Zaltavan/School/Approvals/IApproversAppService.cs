/*
 * Declares the approver service contract and DTOs; the navigation DTO pairs an approver with its
 * AppUser, and the lookup lists AppUser entries.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Users;

namespace Zaltavan.School.Approvals;

public interface IApproversAppService : ISchoolCrudAppService<ApproverDto, ApproverWithNavigationPropertiesDto, GetApproversInput, ApproverCreateDto, ApproverUpdateDto>
{
    Task<ApproverWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input);
}

public class ApproverDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public Guid AppUserId { get; set; }
}

public class ApproverCreateDto
{
    /// <summary>
    /// RequiredAttribute rejects a null, empty or whitespace-only Name when the DTO is validated;
    /// AppUserId carries no attribute and is not checked here.
    /// </summary>
    [Required]
    public string Name { get; set; }

    public Guid AppUserId { get; set; }
}

/// <summary>
/// Inherits every create field, so create and update accept the same body.
/// </summary>
public class ApproverUpdateDto : ApproverCreateDto;

public class GetApproversInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? AppUserId { get; set; }
}

public class ApproverWithNavigationPropertiesDto
{
    public ApproverDto Approver { get; set; }

    public AppUserDto AppUser { get; set; }
}
