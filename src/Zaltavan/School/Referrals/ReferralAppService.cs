using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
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
        var total = (await referrals.Select(r => r.Amount).ToListAsync()).Sum();
        var ids = referrals.Select(r => (Guid?)r.Id);
        var settled = (await Db.ReferralSettlements.Where(s => ids.Contains(s.ReferralId)).Select(s => s.Amount).ToListAsync()).Sum();
        return new ReferralSettlementSummaryDto { TotalAmount = total, SettledAmount = settled, UnsettledAmount = total - settled };
    }
}
