/*
 * Serves referral CRUD from the shared base, adds lookups for the three linked tables, and totals
 * referral amounts against the settlements recorded for those referrals.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Students;
using Zaltavan.School.Users;

namespace Zaltavan.School.Referrals;

public class ReferralAppService(IServiceProvider services)
    : SchoolAppService<Referral, ReferralDto, ReferralWithNavigationPropertiesDto, GetReferralsInput, ReferralCreateDto, ReferralUpdateDto>(services), IReferralAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetStudentLookupAsync(LookupRequestDto input) => LookupAsync<Student, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input) => LookupAsync<AppUser, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetReferralCategoryLookupAsync(ReferralCategoryLookupRequestDto input) => LookupAsync<ReferralCategory, Guid?>(input);

    public async Task<ReferralSettlementSummaryDto> GetSettlementSummaryAsync(GetReferralsInput input)
    {
        var referrals = CreateFilteredQuery(input);
        var total = await SumAsync(referrals.Select(r => r.Amount));
        // The cast to Guid? matches the nullable ReferralId, so Contains compares like types. The
        // projection stays deferred, so settlements are matched against the same filtered
        // referrals that were summed above.
        var ids = referrals.Select(r => (Guid?)r.Id);
        var settled = await SumAsync(Db.ReferralSettlements.Where(s => ids.Contains(s.ReferralId)).Select(s => s.Amount));
        // Example: referrals of 100 and 50 with settlements of 30 and 20 give a total of 150,
        // settled 50 and unsettled 100.
        return new ReferralSettlementSummaryDto { TotalAmount = total, SettledAmount = settled, UnsettledAmount = total - settled };
    }
}
