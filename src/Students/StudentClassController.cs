/*
 * Serves student-class records over HTTP under api/school/student-classes with list, get, create,
 * update and delete actions. Each action is passed unchanged to an injected
 * IStudentClassAppService, whose interface the controller also implements. Routes that take an id
 * append it as a segment to the base route.
 */
using System;

using System.Threading.Tasks;
using Asp.Versioning;
using Zaltavan.School.Students;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;

namespace Zaltavan.School.Controllers.Students;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("StudentClass")]
[Route("api/school/student-classes")]
public class StudentClassController : AbpController, IStudentClassAppService
{
    /// <summary>
    /// The service that every action delegates to; it is assigned only in the constructor.
    /// </summary>
    private readonly IStudentClassAppService _studentClassAppService;

    public StudentClassController(IStudentClassAppService studentClassAppService)
    {
        _studentClassAppService = studentClassAppService;
    }

    [HttpGet]
    public virtual Task<PagedResultDto<StudentClassDto>> GetListAsync(GetStudentClassesInput input)
    {
        return _studentClassAppService.GetListAsync(input);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<StudentClassDto> GetAsync(Guid id)
    {
        return _studentClassAppService.GetAsync(id);
    }

    [HttpPost]
    public virtual Task<StudentClassDto> CreateAsync(StudentClassCreateDto input)
    {
        return _studentClassAppService.CreateAsync(input);
    }

    /// <summary>
    /// The id from the route and the body DTO are passed to the service separately; nothing here
    /// checks one against the other.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    public virtual Task<StudentClassDto> UpdateAsync(Guid id, StudentClassUpdateDto input)
    {
        return _studentClassAppService.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _studentClassAppService.DeleteAsync(id);
    }
}
