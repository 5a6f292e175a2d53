/*
 * Declares the leave service contract: standard CRUD plus a lookup of users, the active leave of a
 * student, bulk creation of one leave per user, extension of the end time, and reporting back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Users;

namespace Zaltavan.School.Approvals;

public interface ILeavesAppService : ISchoolCrudAppService<LeaveDto, LeaveWithNavigationPropertiesDto, GetLeavesInput, LeaveCreateDto, LeaveUpdateDto>
{
    Task<LeaveWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input);

    /// <summary>
    /// May yield null when the student has no started leave that is still open.
    /// </summary>
    Task<LeaveDto> GetStudentActiveLeaveAsync(Guid studentId);

    Task<int> BulkCreateAsync(LeaveBulkCreateDto input);

    /// <summary>
    /// The implementation reads only EndTime from the update DTO.
    /// </summary>
    Task<LeaveDto> ExtendAsync(Guid id, LeaveUpdateDto input);

    Task ReportBackAfterLeaveAsync(Guid id);
}

public class LeaveDto : EntityDto<Guid>
{
    public string Reason { get; set; }

    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }

    /// <summary>
    /// Null until the user reports back; the service treats a leave with a null value here as still
    /// active.
    /// </summary>
    public DateTime? ReportBackTime { get; set; }

    public Guid AppUserId { get; set; }
}

public class LeaveCreateDto
{
    [Required]
    public string Reason { get; set; }

    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }

    public DateTime? ReportBackTime { get; set; }

    public Guid AppUserId { get; set; }
}

public class LeaveUpdateDto : LeaveCreateDto;

public class GetLeavesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? AppUserId { get; set; }
}

public class LeaveWithNavigationPropertiesDto
{
    public LeaveDto Leave { get; set; }

    public AppUserDto AppUser { get; set; }
}

public class LeaveBulkCreateDto
{
    /// <summary>
    /// Starts empty, so a body without the list creates no leaves and returns a count of zero.
    /// </summary>
    public List<Guid> AppUserIds { get; set; } = [];

    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }

    [Required]
    public string Reason { get; set; }
}
