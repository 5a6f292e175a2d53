/*
 * Declares the approval-record service contract and its DTOs: flat read, create and update shapes,
 * a paged filter input, and a pair that bundles a record with its approver.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Approvals;

public interface IApprovalRecordsAppService : ISchoolCrudAppService<ApprovalRecordDto, ApprovalRecordWithNavigationPropertiesDto, GetApprovalRecordsInput, ApprovalRecordCreateDto, ApprovalRecordUpdateDto>
{
    Task<ApprovalRecordWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid>>> GetApproverLookupAsync(LookupRequestDto input);
}

public class ApprovalRecordDto : EntityDto<Guid>
{
    public string Remark { get; set; }

    public bool IsApproved { get; set; }

    public Guid ApproverId { get; set; }
}

public class ApprovalRecordCreateDto
{
    public string Remark { get; set; }

    public bool IsApproved { get; set; }

    public Guid ApproverId { get; set; }
}

/// <summary>
/// Update takes exactly the create fields by inheriting them, so a field added to the create DTO
/// also becomes updatable.
/// </summary>
public class ApprovalRecordUpdateDto : ApprovalRecordCreateDto;

public class GetApprovalRecordsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    /// <summary>
    /// Nullable so a listing request can omit the approver filter.
    /// </summary>
    public Guid? ApproverId { get; set; }
}

public class ApprovalRecordWithNavigationPropertiesDto
{
    public ApprovalRecordDto ApprovalRecord { get; set; }

    public ApproverDto Approver { get; set; }
}
