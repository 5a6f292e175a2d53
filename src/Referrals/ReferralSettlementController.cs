/*
 * Serves referral settlement records under api/school/referral-settlements by delegating each HTTP
 * action to IReferralSettlementAppService, which the controller also implements so the two stay in
 * step. The list and the Excel export take the same GetReferralSettlementsInput, so a client can
 * export exactly the rows it filtered. Reads come in two forms, a plain DTO by id and a variant
 * with navigation properties, and a paged referral lookup is exposed at referral-lookup.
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
[ControllerName("ReferralSettlement")]
[Route("api/school/referral-settlements")]

public class ReferralSettlementController : AbpController, IReferralSettlementAppService
{
    private readonly IReferralSettlementAppService _referralSettlementAppService;

    public ReferralSettlementController(IReferralSettlementAppService referralSettlementAppService)
    {
        _referralSettlementAppService = referralSettlementAppService;
    }

    [HttpGet]
    public Task<PagedResultDto<ReferralSettlementWithNavigationPropertiesDto>> GetListAsync(GetReferralSettlementsInput input)
    {
        return _referralSettlementAppService.GetListAsync(input);
    }

    /// <summary>
    /// The export returns the service's FileDto, and the literal referral-settlements-to-excel is
    /// appended to the class prefix, so the full path repeats the resource name.
    /// </summary>
    [HttpGet]
    [Route("referral-settlements-to-excel")]

    public Task<FileDto> GetListToExcelAsync(GetReferralSettlementsInput input)
    {
        return _referralSettlementAppService.GetListToExcelAsync(input);
    }

    /// <summary>
    /// This two-segment template cannot collide with {id}, which matches a single segment.
    /// </summary>
    [HttpGet]
    [Route("with-navigation-properties/{id}")]
    public Task<ReferralSettlementWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
    {
        return _referralSettlementAppService.GetWithNavigationPropertiesAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<ReferralSettlementDto> GetAsync(Guid id)
    {
        return _referralSettlementAppService.GetAsync(id);
    }

    [HttpGet]
    [Route("referral-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetReferralLookupAsync(LookupRequestDto input)
    {
        return _referralSettlementAppService.GetReferralLookupAsync(input);
    }

    [HttpPost]
    public virtual Task<ReferralSettlementDto> CreateAsync(ReferralSettlementCreateDto input)
    {
        return _referralSettlementAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<ReferralSettlementDto> UpdateAsync(Guid id, ReferralSettlementUpdateDto input)
    {
        return _referralSettlementAppService.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _referralSettlementAppService.DeleteAsync(id);
    }
}
