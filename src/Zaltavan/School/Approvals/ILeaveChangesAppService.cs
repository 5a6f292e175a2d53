/*
 * Declares the leave-change service contract and DTOs, each change carrying the end time before
 * and after an extension plus the Leave it belongs to; a Leave lookup lists candidates.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Approvals;

public interface ILeaveChangesAppService : ISchoolCrudAppService<LeaveChangeDto, LeaveChangeWithNavigationPropertiesDto, GetLeaveChangesInput, LeaveChangeCreateDto, LeaveChangeUpdateDto>
{
    Task<LeaveChangeWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid>>> GetLeaveLookupAsync(LookupRequestDto input);
}

public class LeaveChangeDto : EntityDto<Guid>
{
    public DateTime OriginalEndTime { get; set; }

    public DateTime NewEndTime { get; set; }

    public Guid LeaveId { get; set; }
}

/// <summary>
/// Neither time nor LeaveId carries a validation attribute.
/// </summary>
public class LeaveChangeCreateDto
{
    public DateTime OriginalEndTime { get; set; }

    public DateTime NewEndTime { get; set; }

    public Guid LeaveId { get; set; }
}

/// <summary>
/// Same fields as create through inheritance.
/// </summary>
public class LeaveChangeUpdateDto : LeaveChangeCreateDto;

public class GetLeaveChangesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    /// <summary>
    /// Nullable so listing can run without narrowing to one leave.
    /// </summary>
    public Guid? LeaveId { get; set; }
}

public class LeaveChangeWithNavigationPropertiesDto
{
    public LeaveChangeDto LeaveChange { get; set; }

    public LeaveDto Leave { get; set; }
}
