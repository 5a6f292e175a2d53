/*
 * Exposes approval-record CRUD through the generic SchoolAppService base and adds one approver
 * lookup, which hands the request to the inherited LookupAsync with Guid keys.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Approvals;

public class ApprovalRecordsAppService(IServiceProvider services)
    : SchoolAppService<ApprovalRecord, ApprovalRecordDto, ApprovalRecordWithNavigationPropertiesDto, GetApprovalRecordsInput, ApprovalRecordCreateDto, ApprovalRecordUpdateDto>(services), IApprovalRecordsAppService
{
    public Task<PagedResultDto<LookupDto<Guid>>> GetApproverLookupAsync(LookupRequestDto input) => LookupAsync<Approver, Guid>(input);
}
