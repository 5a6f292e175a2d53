/*
 * Declares the contract for reward point entries tied to an optional user, with a user lookup, and
 * its DTOs: read, create and identical update DTOs, a paged filter by text and user, and a result
 * that pairs an entry with its user.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Users;

namespace Zaltavan.School.RewardPoints;

public interface IRewardPointsHistoryAppService : ISchoolCrudAppService<RewardPointsHistoryDto, RewardPointsHistoryWithNavigationPropertiesDto, GetRewardPointsHistoriesInput, RewardPointsHistoryCreateDto, RewardPointsHistoryUpdateDto>
{
    Task<RewardPointsHistoryWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input);
}

public class RewardPointsHistoryDto : EntityDto<Guid>
{
    public string Reason { get; set; }

    public int Points { get; set; }

    public Guid? AppUserId { get; set; }
}

public class RewardPointsHistoryCreateDto
{
    /// <summary>
    /// No field carries Required, so Reason may be null or empty.
    /// </summary>
    public string Reason { get; set; }

    /// <summary>
    /// A plain int with no range attribute, so zero and negative values pass validation.
    /// </summary>
    public int Points { get; set; }

    public Guid? AppUserId { get; set; }
}

public class RewardPointsHistoryUpdateDto : RewardPointsHistoryCreateDto;

public class GetRewardPointsHistoriesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? AppUserId { get; set; }
}

public class RewardPointsHistoryWithNavigationPropertiesDto
{
    public RewardPointsHistoryDto RewardPointsHistory { get; set; }

    public AppUserDto AppUser { get; set; }
}
