/*
 * Serves CRUD for reward point entries from the shared base and adds a lookup over AppUser
 * records, passing the request unchanged to the inherited LookupAsync with a nullable Guid key.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Users;

namespace Zaltavan.School.RewardPoints;

public class RewardPointsHistoryAppService(IServiceProvider services)
    : SchoolAppService<RewardPointsHistory, RewardPointsHistoryDto, RewardPointsHistoryWithNavigationPropertiesDto, GetRewardPointsHistoriesInput, RewardPointsHistoryCreateDto, RewardPointsHistoryUpdateDto>(services), IRewardPointsHistoryAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input) => LookupAsync<AppUser, Guid?>(input);
}
