/*
 * Exposes salary records under api/school/salaries by delegating every action to ISalaryAppService
 * and returning its task as is. GetListAsync and GetSummaryAsync accept the same GetSalariesInput,
 * so a client can page through salaries and request a SalarySummaryDto for the identical filter.
 * Two paged lookups, for staff and for pay structures, sit on literal paths that routing ranks
 * above the {id} template.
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
[ControllerName("Salary")]
[Route("api/school/salaries")]

public class SalaryController : AbpController, ISalaryAppService
{
    /// <summary>
    /// Readonly and set by constructor injection, and the controller keeps no other state between
    /// calls.
    /// </summary>
    private readonly ISalaryAppService _salaryAppService;

    public SalaryController(ISalaryAppService salaryAppService)
    {
        _salaryAppService = salaryAppService;
    }

    [HttpGet]

    public Task<PagedResultDto<SalaryWithNavigationPropertiesDto>> GetListAsync(GetSalariesInput input)
    {
        return _salaryAppService.GetListAsync(input);
    }

    /// <summary>
    /// The summary action is not virtual, unlike GetAsync, CreateAsync, UpdateAsync and
    /// DeleteAsync, so a subclass cannot override it.
    /// </summary>
    [HttpGet]
    [Route("summary")]

    public Task<SalarySummaryDto> GetSummaryAsync(GetSalariesInput input)
    {
        return _salaryAppService.GetSummaryAsync(input);
    }

    [HttpGet]
    [Route("with-navigation-properties/{id}")]
    public Task<SalaryWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
    {
        return _salaryAppService.GetWithNavigationPropertiesAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<SalaryDto> GetAsync(Guid id)
    {
        return _salaryAppService.GetAsync(id);
    }

    [HttpGet]
    [Route("staff-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetStaffLookupAsync(LookupRequestDto input)
    {
        return _salaryAppService.GetStaffLookupAsync(input);
    }

    [HttpGet]
    [Route("pay-structure-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetPayStructureLookupAsync(LookupRequestDto input)
    {
        return _salaryAppService.GetPayStructureLookupAsync(input);
    }

    [HttpPost]
    public virtual Task<SalaryDto> CreateAsync(SalaryCreateDto input)
    {
        return _salaryAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<SalaryDto> UpdateAsync(Guid id, SalaryUpdateDto input)
    {
        return _salaryAppService.UpdateAsync(id, input);
    }

    /// <summary>
    /// Returns a bare Task, so only success or an error comes back to the caller.
    /// </summary>
    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _salaryAppService.DeleteAsync(id);
    }
}
