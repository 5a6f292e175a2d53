/*
 * Routes referral requests under api/school/referrals to IReferralAppService, with one action per
 * interface member, each returning the service's task without awaiting it. Besides create, read,
 * update and delete, it serves a settlement summary over the same filter input as the list, a read
 * that includes related entities, and three paged lookups for students, app users and referral
 * categories. Literal segments such as settlement-summary and the lookup paths rank above the {id}
 * template in ASP.NET Core routing, so those GETs are not taken for an id.
 */
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zaltavan.School.Referrals;
using Zaltavan.School.Shared;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers.Referrals;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("Referral")]
[Route("api/school/referrals")]

public class ReferralController : AbpController, IReferralAppService
{
    /// <summary>
    /// Set once by dependency injection in the constructor, and every action forwards to it.
    /// </summary>
    private readonly IReferralAppService _referralAppService;

    public ReferralController(IReferralAppService referralAppService)
    {
        _referralAppService = referralAppService;
    }

    [HttpGet]
    public Task<PagedResultDto<ReferralWithNavigationPropertiesDto>> GetListAsync(GetReferralsInput input)
    {
        return _referralAppService.GetListAsync(input);
    }

    /// <summary>
    /// Takes the same GetReferralsInput as GetListAsync, bound from the query string, so a summary
    /// and a list page can be requested with identical filters.
    /// </summary>
    [HttpGet]
    [Route("settlement-summary")]
    public Task<ReferralSettlementSummaryDto> GetSettlementSummaryAsync(GetReferralsInput input)
    {
        return _referralAppService.GetSettlementSummaryAsync(input);
    }

    [HttpGet]
    [Route("with-navigation-properties/{id}")]
    public Task<ReferralWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
    {
        return _referralAppService.GetWithNavigationPropertiesAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<ReferralDto> GetAsync(Guid id)
    {
        return _referralAppService.GetAsync(id);
    }

    [HttpGet]
    [Route("student-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetStudentLookupAsync(LookupRequestDto input)
    {
        return _referralAppService.GetStudentLookupAsync(input);
    }

    [HttpGet]
    [Route("app-user-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input)
    {
        return _referralAppService.GetAppUserLookupAsync(input);
    }

    /// <summary>
    /// Unlike the other two lookups, this one accepts ReferralCategoryLookupRequestDto, so its
    /// query parameters follow that type.
    /// </summary>
    [HttpGet]
    [Route("referral-category-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetReferralCategoryLookupAsync(ReferralCategoryLookupRequestDto input)
    {
        return _referralAppService.GetReferralCategoryLookupAsync(input);
    }

    [HttpPost]
    public virtual Task<ReferralDto> CreateAsync(ReferralCreateDto input)
    {
        return _referralAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<ReferralDto> UpdateAsync(Guid id, ReferralUpdateDto input)
    {
        return _referralAppService.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _referralAppService.DeleteAsync(id);
    }
}
