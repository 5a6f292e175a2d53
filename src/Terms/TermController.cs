/*
 * Serves terms over HTTP under api/school/terms, forwarding each action unchanged to an injected
 * ITermAppService, whose interface the controller implements. Besides CRUD, it returns terms with
 * their related entities. It also offers a lookup of term measure units for selection lists.
 * Literal routes such as term-measure-unit-lookup are matched ahead of the {id} route.
 */
using System;

using System.Threading.Tasks;
using Asp.Versioning;
using Zaltavan.School.Shared;
using Zaltavan.School.Terms;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;

namespace Zaltavan.School.Controllers.Terms;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("Term")]
[Route("api/school/terms")]
public class TermController : AbpController, ITermAppService
{
    /// <summary>
    /// The service that every action delegates to; it is set only in the constructor.
    /// </summary>
    private readonly ITermAppService _termAppService;

    public TermController(ITermAppService termAppService)
    {
        _termAppService = termAppService;
    }

    [HttpGet]
    public Task<PagedResultDto<TermWithNavigationPropertiesDto>> GetListAsync(GetTermsInput input)
    {
        return _termAppService.GetListAsync(input);
    }

    /// <summary>
    /// Returns the term with its related entities, whereas GetAsync below returns only the TermDto.
    /// </summary>
    [HttpGet]
    [Route("with-navigation-properties/{id}")]
    public Task<TermWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
    {
        return _termAppService.GetWithNavigationPropertiesAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<TermDto> GetAsync(Guid id)
    {
        return _termAppService.GetAsync(id);
    }

    /// <summary>
    /// Passes the lookup request straight through and returns paged id and name pairs whose ids are
    /// nullable Guids.
    /// </summary>
    [HttpGet]
    [Route("term-measure-unit-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetTermMeasureUnitLookupAsync(LookupRequestDto input)
    {
        return _termAppService.GetTermMeasureUnitLookupAsync(input);
    }

    [HttpPost]
    public virtual Task<TermDto> CreateAsync(TermCreateDto input)
    {
        return _termAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<TermDto> UpdateAsync(Guid id, TermUpdateDto input)
    {
        return _termAppService.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _termAppService.DeleteAsync(id);
    }
}
