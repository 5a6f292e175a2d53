/*
 * Serves settlement CRUD from the shared base and adds a lookup over referrals, passing the
 * request to the inherited LookupAsync with a nullable Guid key that matches ReferralId.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Referrals;

public class ReferralSettlementAppService(IServiceProvider services)
    : SchoolAppService<ReferralSettlement, ReferralSettlementDto, ReferralSettlementWithNavigationPropertiesDto, GetReferralSettlementsInput, ReferralSettlementCreateDto, ReferralSettlementUpdateDto>(services), IReferralSettlementAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetReferralLookupAsync(LookupRequestDto input) => LookupAsync<Referral, Guid?>(input);
}
