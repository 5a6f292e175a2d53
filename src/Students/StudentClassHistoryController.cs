/*
 * Serves student-class history records over HTTP under api/school/student-class-histories. It
 * offers list, get, create, update and delete actions that forward their arguments unchanged to an
 * injected IStudentClassHistoryAppService. The controller implements that interface, so every
 * service method has a matching endpoint here.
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
[ControllerName("StudentClassHistory")]
[Route("api/school/student-class-histories")]
public class StudentClassHistoryController : AbpController, IStudentClassHistoryAppService
{
    /// <summary>
    /// The service that every action delegates to; it is set once through constructor injection.
    /// </summary>
    private readonly IStudentClassHistoryAppService _studentClassHistoryAppService;

    public StudentClassHistoryController(IStudentClassHistoryAppService studentClassHistoryAppService)
    {
        _studentClassHistoryAppService = studentClassHistoryAppService;
    }

    /// <summary>
    /// The paging and filter input passes straight through, and the paged result comes back exactly
    /// as the service builds it.
    /// </summary>
    [HttpGet]
    public virtual Task<PagedResultDto<StudentClassHistoryDto>> GetListAsync(GetStudentClassHistoriesInput input)
    {
        return _studentClassHistoryAppService.GetListAsync(input);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<StudentClassHistoryDto> GetAsync(Guid id)
    {
        return _studentClassHistoryAppService.GetAsync(id);
    }

    [HttpPost]
    public virtual Task<StudentClassHistoryDto> CreateAsync(StudentClassHistoryCreateDto input)
    {
        return _studentClassHistoryAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<StudentClassHistoryDto> UpdateAsync(Guid id, StudentClassHistoryUpdateDto input)
    {
        return _studentClassHistoryAppService.UpdateAsync(id, input);
    }

    /// <summary>
    /// Returns the service's task directly, so any exception the service raises reaches the caller
    /// unchanged.
    /// </summary>
    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _studentClassHistoryAppService.DeleteAsync(id);
    }
}
