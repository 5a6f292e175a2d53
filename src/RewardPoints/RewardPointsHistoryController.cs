/*
 * Publishes reward points history entries at api/school/reward-points-histories by passing each
 * request straight to IRewardPointsHistoryAppService and returning its task. The list action
 * yields entries with navigation properties. GetAsync by id yields the plain DTO, while
 * with-navigation-properties/{id} yields the richer form. An app-user lookup is served from the
 * literal app-user-lookup path, which routing prefers over {id}.
 */
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zaltavan.School.RewardPoints;
using Zaltavan.School.Shared;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers.RewardPoints;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("RewardPointsHistory")]
[Route("api/school/reward-points-histories")]

public class RewardPointsHistoryController : AbpController, IRewardPointsHistoryAppService
{
    /// <summary>
    /// Readonly and assigned only in the constructor, so all actions share the one injected service
    /// instance for the controller's lifetime.
    /// </summary>
    private readonly IRewardPointsHistoryAppService _rewardPointsHistoryAppService;

    public RewardPointsHistoryController(IRewardPointsHistoryAppService rewardPointsHistoryAppService)
    {
        _rewardPointsHistoryAppService = rewardPointsHistoryAppService;
    }

    /// <summary>
    /// Complex parameters on this and the other GET actions are filled by model binding from query
    /// string values.
    /// </summary>
    [HttpGet]

    public Task<PagedResultDto<RewardPointsHistoryWithNavigationPropertiesDto>> GetListAsync(GetRewardPointsHistoriesInput input)
    {
        return _rewardPointsHistoryAppService.GetListAsync(input);
    }

    [HttpGet]
    [Route("with-navigation-properties/{id}")]
    public Task<RewardPointsHistoryWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
    {
        return _rewardPointsHistoryAppService.GetWithNavigationPropertiesAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<RewardPointsHistoryDto> GetAsync(Guid id)
    {
        return _rewardPointsHistoryAppService.GetAsync(id);
    }

    [HttpGet]
    [Route("app-user-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input)
    {
        return _rewardPointsHistoryAppService.GetAppUserLookupAsync(input);
    }

    [HttpPost]
    public virtual Task<RewardPointsHistoryDto> CreateAsync(RewardPointsHistoryCreateDto input)
    {
        return _rewardPointsHistoryAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<RewardPointsHistoryDto> UpdateAsync(Guid id, RewardPointsHistoryUpdateDto input)
    {
        return _rewardPointsHistoryAppService.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _rewardPointsHistoryAppService.DeleteAsync(id);
    }
}
