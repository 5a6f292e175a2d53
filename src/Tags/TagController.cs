/*
 * Serves tags under api/school/tags, forwarding the entity type from the URL to an injected
 * ITagAppService. The controller implements that interface.
 */
using System.Threading.Tasks;
using Asp.Versioning;
using Zaltavan.School.Tags;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using System.Collections.Generic;

namespace Zaltavan.School.Controllers.Tags;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("Student")]
[Route("api/school/tags")]
public class TagController : AbpController, ITagAppService
{
    private readonly ITagAppService _tagAppService;

    public TagController(ITagAppService tagAppService)
    {
        _tagAppService = tagAppService;
    }

    /// <summary>
    /// The entityType route segment is a free string that reaches the service without any checks.
    /// </summary>
    [HttpGet]
    [Route("{entityType}")]
    public Task<List<EntityTypeTagDto>> GetAllEntityTypeTagsAsync(string entityType)
    {
        return _tagAppService.GetAllEntityTypeTagsAsync(entityType);
    }
}
