/*
 * Serves CRUD for settlement notes from the shared base and adds a lookup over referral
 * settlements, passing the request unchanged to the inherited LookupAsync with a nullable Guid key
 * that matches ReferralSettlementId.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Referrals;

public class ReferralSettlementNoteAppService(IServiceProvider services)
    : SchoolAppService<ReferralSettlementNote, ReferralSettlementNoteDto, ReferralSettlementNoteWithNavigationPropertiesDto, GetReferralSettlementNotesInput, ReferralSettlementNoteCreateDto, ReferralSettlementNoteUpdateDto>(services), IReferralSettlementNoteAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetReferralSettlementLookupAsync(LookupRequestDto input) => LookupAsync<ReferralSettlement, Guid?>(input);
}
