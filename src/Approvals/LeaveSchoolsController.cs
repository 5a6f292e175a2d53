/*
 * Exposes leave-school records under api/school/leave-schools by forwarding each action to
 * ILeaveSchoolsAppService and returning the service's task untouched. Besides the usual list, get,
 * create, update and delete actions, it adds two lookups and a certificate endpoint. Those three
 * sit on literal paths beside the {id} route. The controller holds only the service reference.
 * Because it implements the service interface itself, it must keep exactly the interface's
 * signatures.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Approvals;
using Zaltavan.School.Shared;
using Zaltavan.School.Controllers;

namespace Zaltavan.School.Controllers.Approvals
{
    [RemoteService(Name = "School")]
    [Area("school")]
    [ControllerName("LeaveSchool")]
    [Route("api/school/leave-schools")]

    public class LeaveSchoolsController : AbpController, ILeaveSchoolsAppService
    {
        private readonly ILeaveSchoolsAppService _leaveSchoolsAppService;

        public LeaveSchoolsController(ILeaveSchoolsAppService leaveSchoolsAppService)
        {
            _leaveSchoolsAppService = leaveSchoolsAppService;
        }

        [HttpGet]
        public Task<PagedResultDto<LeaveSchoolWithNavigationPropertiesDto>> GetListAsync(GetLeaveSchoolsInput input)
        {
            return _leaveSchoolsAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<LeaveSchoolWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _leaveSchoolsAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<LeaveSchoolDto> GetAsync(Guid id)
        {
            return _leaveSchoolsAppService.GetAsync(id);
        }

        [HttpGet]
        [Route("student-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetStudentLookupAsync(LookupRequestDto input)
        {
            return _leaveSchoolsAppService.GetStudentLookupAsync(input);
        }

        [HttpGet]
        [Route("app-user-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input)
        {
            return _leaveSchoolsAppService.GetAppUserLookupAsync(input);
        }

        [HttpPost]
        public virtual Task<LeaveSchoolDto> CreateAsync(LeaveSchoolCreateDto input)
        {
            return _leaveSchoolsAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<LeaveSchoolDto> UpdateAsync(Guid id, LeaveSchoolUpdateDto input)
        {
            return _leaveSchoolsAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _leaveSchoolsAppService.DeleteAsync(id);
        }

        [HttpGet]
        [Route("certificate")]
        public Task<FileDto> GetCertificateAsync(GetCertificateInput input)
        {
            return _leaveSchoolsAppService.GetCertificateAsync(input);
        }
    }
}
