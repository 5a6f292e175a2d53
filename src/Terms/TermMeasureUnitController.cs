/*
 * Serves term measure units over HTTP under api/school/term-measure-units. It has list, get,
 * create, update and delete actions, each forwarded unchanged to an injected
 * ITermMeasureUnitAppService. The controller implements that interface, so the endpoints match the
 * service methods one to one.
 */
using System;

using System.Threading.Tasks;
using Asp.Versioning;
using Zaltavan.School.Terms;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;

namespace Zaltavan.School.Controllers.Terms;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("TermMeasureUnit")]
[Route("api/school/term-measure-units")]
public class TermMeasureUnitController : AbpController, ITermMeasureUnitAppService
{
    /// <summary>
    /// The service that every action delegates to; it is assigned once in the constructor.
    /// </summary>
    private readonly ITermMeasureUnitAppService _termMeasureUnitAppService;

    public TermMeasureUnitController(ITermMeasureUnitAppService termMeasureUnitAppService)
    {
        _termMeasureUnitAppService = termMeasureUnitAppService;
    }

    [HttpGet]
    public virtual Task<PagedResultDto<TermMeasureUnitDto>> GetListAsync(GetTermMeasureUnitsInput input)
    {
        return _termMeasureUnitAppService.GetListAsync(input);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<TermMeasureUnitDto> GetAsync(Guid id)
    {
        return _termMeasureUnitAppService.GetAsync(id);
    }

    [HttpPost]
    public virtual Task<TermMeasureUnitDto> CreateAsync(TermMeasureUnitCreateDto input)
    {
        return _termMeasureUnitAppService.CreateAsync(input);
    }

    /// <summary>
    /// The route id and the body DTO reach the service as separate arguments, and no check between
    /// them happens here.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    public virtual Task<TermMeasureUnitDto> UpdateAsync(Guid id, TermMeasureUnitUpdateDto input)
    {
        return _termMeasureUnitAppService.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _termMeasureUnitAppService.DeleteAsync(id);
    }
}
