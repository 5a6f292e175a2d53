/*
 * Serves students over HTTP under api/school/students by forwarding each action unchanged to an
 * injected IStudentAppService, whose interface the controller implements. Besides plain CRUD, it
 * covers several kinds of request. Two Excel exports return a FileDto. Lookup endpoints return
 * paged id and name pairs for the student form's related entities. Other endpoints fetch or check
 * class membership, generate a serial number and bulk-create attachments. No state is shared
 * between actions apart from the service reference.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Asp.Versioning;
using Zaltavan.School.Shared;
using Zaltavan.School.Students;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Attachments;

namespace Zaltavan.School.Controllers.Students;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("Student")]
[Route("api/school/students")]
public class StudentController : AbpController, IStudentAppService
{
    /// <summary>
    /// The service that every action delegates to; it is assigned once in the constructor.
    /// </summary>
    private readonly IStudentAppService _studentAppService;

    public StudentController(IStudentAppService studentAppService)
    {
        _studentAppService = studentAppService;
    }

    [HttpGet]
    public Task<PagedResultDto<StudentWithNavigationPropertiesDto>> GetListAsync(GetStudentsInput input)
    {
        return _studentAppService.GetListAsync(input);
    }

    /// <summary>
    /// A GET request to api/school/students/students-to-excel reaches this action and not
    /// GetAsync's {id} route. This is because ASP.NET Core routing ranks literal segments above
    /// parameter segments.
    /// </summary>
    [HttpGet]
    [Route("students-to-excel")]
    public Task<FileDto> GetListToExcelAsync(GetStudentsInput input)
    {
        return _studentAppService.GetListToExcelAsync(input);
    }

    [HttpGet]
    [Route("student-contact-people-to-excel")]
    public Task<FileDto> GetContactPersonListToExcelAsync(GetStudentsInput input)
    {
        return _studentAppService.GetContactPersonListToExcelAsync(input);
    }

    /// <summary>
    /// Returns the student together with its related entities, whereas GetAsync returns only the
    /// StudentDto.
    /// </summary>
    [HttpGet]
    [Route("with-navigation-properties/{id}")]
    public Task<StudentWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
    {
        return _studentAppService.GetWithNavigationPropertiesAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<StudentDto> GetAsync(Guid id)
    {
        return _studentAppService.GetAsync(id);
    }

    /// <summary>
    /// The id segment here is handed to GetByUserAsync rather than GetAsync, so it is matched in a
    /// different way from the bare {id} route.
    /// </summary>
    [HttpGet]
    [Route("by-user/{id}")]
    public virtual Task<StudentDto> GetByUserAsync(Guid id)
    {
        return _studentAppService.GetByUserAsync(id);
    }

    /// <summary>
    /// Each lookup endpoint passes the LookupRequestDto to the service as it is. The result is a
    /// paged list of LookupDto values whose ids are nullable Guids.
    /// </summary>
    [HttpGet]
    [Route("app-user-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input)
    {
        return _studentAppService.GetAppUserLookupAsync(input);
    }

    [HttpGet]
    [Route("term-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetTermLookupAsync(LookupRequestDto input)
    {
        return _studentAppService.GetTermLookupAsync(input);
    }

    [HttpGet]
    [Route("grade-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetGradeLookupAsync(LookupRequestDto input)
    {
        return _studentAppService.GetGradeLookupAsync(input);
    }

    [HttpGet]
    [Route("class-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetClassLookupAsync(LookupRequestDto input)
    {
        return _studentAppService.GetClassLookupAsync(input);
    }

    [HttpGet]
    [Route("contact-way-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetContactWayLookupAsync(LookupRequestDto input)
    {
        return _studentAppService.GetContactWayLookupAsync(input);
    }

    [HttpGet]
    [Route("school-unit-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetSchoolUnitLookupAsync(LookupRequestDto input)
    {
        return _studentAppService.GetSchoolUnitLookupAsync(input);
    }

    /// <summary>
    /// This lookup differs from the others because its ids are non-nullable Guids.
    /// </summary>
    [HttpGet]
    [Route("room-lookup")]
    public Task<PagedResultDto<LookupDto<Guid>>> GetRoomLookupAsync(LookupRequestDto input)
    {
        return _studentAppService.GetRoomLookupAsync(input);
    }

    [HttpPost]
    public virtual Task<StudentDto> CreateAsync(StudentCreateDto input)
    {
        return _studentAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<StudentDto> UpdateAsync(Guid id, StudentUpdateDto input)
    {
        return _studentAppService.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _studentAppService.DeleteAsync(id);
    }

    /// <summary>
    /// Uses PUT even though it returns the generated string, so clients must send a PUT request
    /// rather than a GET.
    /// </summary>
    [HttpPut]
    [Route("generate-serial-number/{id}")]
    public virtual Task<string> GenerateSerialNumberAsync(Guid id)
    {
        return _studentAppService.GenerateSerialNumberAsync(id);
    }

    /// <summary>
    /// Both ids come from the route. Their order matters, because the first segment is studentId
    /// and the second is classId.
    /// </summary>
    [HttpGet]
    [Route("student-class/{studentId}/{classId}")]
    public virtual Task<StudentClassDto> GetStudentClassAsync(Guid studentId, Guid classId)
    {
        return _studentAppService.GetStudentClassAsync(studentId, classId);
    }

    [HttpGet]
    [Route("is-in-class/{studentId}/{classId}")]
    public virtual Task<bool> IsInClassAsync(Guid studentId, Guid classId)
    {
        return _studentAppService.IsInClassAsync(studentId, classId);
    }

    /// <summary>
    /// Takes one bulk DTO and returns the list of attachments the service creates from it.
    /// </summary>
    [HttpPost]
    [Route("create-attachments")]
    public virtual Task<List<AttachmentDto>> CreateAttachmentsAsync(AttachmentCreateBulkDto input)
    {
        return _studentAppService.CreateAttachmentsAsync(input);
    }
}
