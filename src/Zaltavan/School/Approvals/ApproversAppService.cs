/*
 * Approver CRUD comes from the generic SchoolAppService base; the only added member lists AppUser
 * entries by delegating to the inherited LookupAsync with Guid keys.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Users;

namespace Zaltavan.School.Approvals;

public class ApproversAppService(IServiceProvider services)
    : SchoolAppService<Approver, ApproverDto, ApproverWithNavigationPropertiesDto, GetApproversInput, ApproverCreateDto, ApproverUpdateDto>(services), IApproversAppService
{
    public Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input) => LookupAsync<AppUser, Guid>(input);
}
