/*
 * Handles leave requests under api/school/leaves by passing every call through to
 * ILeavesAppService. Beyond plain CRUD, it exposes bulk creation, extending a leave, reporting
 * back after a leave, and finding a student's active leave. Each of these has its own route, so
 * none collides with the {id} routes. No logic runs in the controller itself. Since it implements
 * ILeavesAppService, its signatures must match that interface exactly.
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
    [ControllerName("Leave")]
    [Route("api/school/leaves")]

    public class LeavesController : AbpController, ILeavesAppService
    {
        private readonly ILeavesAppService _leavesAppService;

        public LeavesController(ILeavesAppService leavesAppService)
        {
            _leavesAppService = leavesAppService;
        }

        [HttpGet]
        public Task<PagedResultDto<LeaveWithNavigationPropertiesDto>> GetListAsync(GetLeavesInput input)
        {
            return _leavesAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<LeaveWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _leavesAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<LeaveDto> GetAsync(Guid id)
        {
            return _leavesAppService.GetAsync(id);
        }

        [HttpGet]
        [Route("student-active-leave/{studentId}")]
        public virtual Task<LeaveDto> GetStudentActiveLeaveAsync(Guid studentId)
        {
            return _leavesAppService.GetStudentActiveLeaveAsync(studentId);
        }

        [HttpGet]
        [Route("app-user-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input)
        {
            return _leavesAppService.GetAppUserLookupAsync(input);
        }

        [HttpPost]
        public virtual Task<LeaveDto> CreateAsync(LeaveCreateDto input)
        {
            return _leavesAppService.CreateAsync(input);
        }

        [HttpPost]
        [Route("bulk-create")]
        public virtual Task<int> BulkCreateAsync(LeaveBulkCreateDto input)
        {
            return _leavesAppService.BulkCreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<LeaveDto> UpdateAsync(Guid id, LeaveUpdateDto input)
        {
            return _leavesAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _leavesAppService.DeleteAsync(id);
        }

        [HttpPut]
        [Route("extend/{id}")]
        public virtual Task<LeaveDto> ExtendAsync(Guid id, LeaveUpdateDto input)
        {
            return _leavesAppService.ExtendAsync(id, input);
        }

        [HttpPost]
        [Route("report-back-after-leave/{id}")]
        public virtual Task ReportBackAfterLeaveAsync(Guid id)
        {
            return _leavesAppService.ReportBackAfterLeaveAsync(id);
        }
    }
}
