/*
 * Leave-change CRUD comes from the generic SchoolAppService base; the added lookup lists Leave
 * entries by delegating to the inherited LookupAsync with Guid keys.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Approvals;

public class LeaveChangesAppService(IServiceProvider services)
    : SchoolAppService<LeaveChange, LeaveChangeDto, LeaveChangeWithNavigationPropertiesDto, GetLeaveChangesInput, LeaveChangeCreateDto, LeaveChangeUpdateDto>(services), ILeaveChangesAppService
{
    public Task<PagedResultDto<LookupDto<Guid>>> GetLeaveLookupAsync(LookupRequestDto input) => LookupAsync<Leave, Guid>(input);
}
