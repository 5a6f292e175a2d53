/*
 * Declares the contract for notes on referral settlements and its DTOs. It offers the shared CRUD
 * and a lookup of settlements to attach a note to. Create and update share one shape that requires
 * non-blank Content. There is also a paged filter by text and settlement, and a result that pairs
 * a note with its settlement.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Referrals;

public interface IReferralSettlementNoteAppService : ISchoolCrudAppService<ReferralSettlementNoteDto, ReferralSettlementNoteWithNavigationPropertiesDto, GetReferralSettlementNotesInput, ReferralSettlementNoteCreateDto, ReferralSettlementNoteUpdateDto>
{
    Task<ReferralSettlementNoteWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetReferralSettlementLookupAsync(LookupRequestDto input);
}

public class ReferralSettlementNoteDto : EntityDto<Guid>
{
    public string Content { get; set; }

    public Guid? ReferralSettlementId { get; set; }
}

public class ReferralSettlementNoteCreateDto
{
    /// <summary>
    /// Required rejects null, empty and whitespace-only text by default; ReferralSettlementId may
    /// stay null and leave the note unattached.
    /// </summary>
    [Required]
    public string Content { get; set; }

    public Guid? ReferralSettlementId { get; set; }
}

public class ReferralSettlementNoteUpdateDto : ReferralSettlementNoteCreateDto;

public class GetReferralSettlementNotesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? ReferralSettlementId { get; set; }
}

public class ReferralSettlementNoteWithNavigationPropertiesDto
{
    public ReferralSettlementNoteDto ReferralSettlementNote { get; set; }

    public ReferralSettlementDto ReferralSettlement { get; set; }
}
