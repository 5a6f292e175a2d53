/*
 * Routes leave-change requests under api/school/leave-changes straight through to
 * ILeaveChangesAppService. No action here inspects or alters its input or output. Each one returns
 * the service's task, so any exception the service raises reaches the MVC pipeline unchanged.
 * Because the class implements the same interface it wraps, every member of that interface must
 * appear here.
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
    [ControllerName("LeaveChange")]
    [Route("api/school/leave-changes")]

    public class LeaveChangesController : AbpController, ILeaveChangesAppService
    {
        private readonly ILeaveChangesAppService _leaveChangesAppService;

        public LeaveChangesController(ILeaveChangesAppService leaveChangesAppService)
        {
            _leaveChangesAppService = leaveChangesAppService;
        }

        [HttpGet]
        public Task<PagedResultDto<LeaveChangeWithNavigationPropertiesDto>> GetListAsync(GetLeaveChangesInput input)
        {
            return _leaveChangesAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<LeaveChangeWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _leaveChangesAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<LeaveChangeDto> GetAsync(Guid id)
        {
            return _leaveChangesAppService.GetAsync(id);
        }

        [HttpGet]
        [Route("leave-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetLeaveLookupAsync(LookupRequestDto input)
        {
            return _leaveChangesAppService.GetLeaveLookupAsync(input);
        }

        [HttpPost]
        public virtual Task<LeaveChangeDto> CreateAsync(LeaveChangeCreateDto input)
        {
            return _leaveChangesAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<LeaveChangeDto> UpdateAsync(Guid id, LeaveChangeUpdateDto input)
        {
            return _leaveChangesAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _leaveChangesAppService.DeleteAsync(id);
        }
    }
}
