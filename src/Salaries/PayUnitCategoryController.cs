/*
 * Exposes pay unit categories as a flat resource at api/school/pay-unit-categories, forwarding
 * list, get, create, update and delete to IPayUnitCategoryAppService. All five actions are virtual
 * and hold no logic beyond the call, and no lookups or navigation-property reads are offered.
 */
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zaltavan.School.Salaries;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers.Salaries;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("PayUnitCategory")]
[Route("api/school/pay-unit-categories")]

public class PayUnitCategoryController : AbpController, IPayUnitCategoryAppService
{
    /// <summary>
    /// Injected once and shared by all five actions, and the controller itself holds no other
    /// state.
    /// </summary>
    private readonly IPayUnitCategoryAppService _payUnitCategoryAppService;

    public PayUnitCategoryController(IPayUnitCategoryAppService payUnitCategoryAppService)
    {
        _payUnitCategoryAppService = payUnitCategoryAppService;
    }

    [HttpGet]
    public virtual Task<PagedResultDto<PayUnitCategoryDto>> GetListAsync(GetPayUnitCategoriesInput input)
    {
        return _payUnitCategoryAppService.GetListAsync(input);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<PayUnitCategoryDto> GetAsync(Guid id)
    {
        return _payUnitCategoryAppService.GetAsync(id);
    }

    [HttpPost]
    public virtual Task<PayUnitCategoryDto> CreateAsync(PayUnitCategoryCreateDto input)
    {
        return _payUnitCategoryAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<PayUnitCategoryDto> UpdateAsync(Guid id, PayUnitCategoryUpdateDto input)
    {
        return _payUnitCategoryAppService.UpdateAsync(id, input);
    }

    /// <summary>
    /// DeleteAsync returns a plain Task, so a successful call yields no response body.
    /// </summary>
    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _payUnitCategoryAppService.DeleteAsync(id);
    }
}
