/*
 * Exposes the School module's referral category operations over HTTP under
 * api/school/referral-categories by forwarding each action to the injected
 * IReferralCategoryAppService. The controller implements that same interface, so any member added
 * to it needs a forwarding action here before the project compiles. Every action returns the
 * service's task unchanged, so results and errors are whatever the service produces.
 */
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zaltavan.School.Permissions;
using Zaltavan.School.Referrals;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers.Referrals;

/// <summary>
/// RemoteService groups these endpoints under the name School, and the class Route is the prefix
/// that the {id} templates on each action extend.
/// </summary>
[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("ReferralCategory")]
[Route("api/school/referral-categories")]

public class ReferralCategoryController : AbpController, IReferralCategoryAppService
{
    private readonly IReferralCategoryAppService _referralCategoryAppService;

    public ReferralCategoryController(IReferralCategoryAppService referralCategoryAppService)
    {
        _referralCategoryAppService = referralCategoryAppService;
    }

    [HttpGet]
    public virtual Task<PagedResultDto<ReferralCategoryDto>> GetListAsync(GetReferralCategoriesInput input)
    {
        return _referralCategoryAppService.GetListAsync(input);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<ReferralCategoryDto> GetAsync(Guid id)
    {
        return _referralCategoryAppService.GetAsync(id);
    }

    [HttpPost]
    public virtual Task<ReferralCategoryDto> CreateAsync(ReferralCategoryCreateDto input)
    {
        return _referralCategoryAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<ReferralCategoryDto> UpdateAsync(Guid id, ReferralCategoryUpdateDto input)
    {
        return _referralCategoryAppService.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _referralCategoryAppService.DeleteAsync(id);
    }
}
