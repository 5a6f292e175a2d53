/*
 * Forwards pay unit requests under api/school/pay-units to IPayUnitAppService and implements that
 * interface, so each of its members has one endpoint here. The list and the
 * with-navigation-properties read return units together with related data, while GetAsync returns
 * only the plain DTO. A paged pay unit category lookup is served from its own literal path.
 */
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zaltavan.School.Salaries;
using Zaltavan.School.Shared;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers.Salaries;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("PayUnit")]
[Route("api/school/pay-units")]

public class PayUnitController : AbpController, IPayUnitAppService
{
    private readonly IPayUnitAppService _payUnitAppService;

    public PayUnitController(IPayUnitAppService payUnitAppService)
    {
        _payUnitAppService = payUnitAppService;
    }

    [HttpGet]

    public Task<PagedResultDto<PayUnitWithNavigationPropertiesDto>> GetListAsync(GetPayUnitsInput input)
    {
        return _payUnitAppService.GetListAsync(input);
    }

    [HttpGet]
    [Route("with-navigation-properties/{id}")]
    public Task<PayUnitWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
    {
        return _payUnitAppService.GetWithNavigationPropertiesAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<PayUnitDto> GetAsync(Guid id)
    {
        return _payUnitAppService.GetAsync(id);
    }

    /// <summary>
    /// Takes a plain LookupRequestDto from the query string and, like the other literal paths, is
    /// matched ahead of the {id} route.
    /// </summary>
    [HttpGet]
    [Route("pay-unit-category-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetPayUnitCategoryLookupAsync(LookupRequestDto input)
    {
        return _payUnitAppService.GetPayUnitCategoryLookupAsync(input);
    }

    [HttpPost]
    public virtual Task<PayUnitDto> CreateAsync(PayUnitCreateDto input)
    {
        return _payUnitAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<PayUnitDto> UpdateAsync(Guid id, PayUnitUpdateDto input)
    {
        // Returns the updated PayUnitDto as produced by the service, not the navigation-property
        // form.
        return _payUnitAppService.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _payUnitAppService.DeleteAsync(id);
    }
}
