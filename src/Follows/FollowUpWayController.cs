/*
 * Maps follow-up-way requests under api/school/follow-up-ways onto IFollowUpWayAppService. Each
 * action forwards its id and input to the method of the same name and returns that task without
 * awaiting it. Exceptions from the service reach the caller through the task, or directly if
 * thrown before the task is created.
 */
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using Zaltavan.School.Follows;
using Zaltavan.School.Shared;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Content;

namespace Zaltavan.School.Controllers.Follows
{
    [RemoteService(Name = "School")]
    [Area("school")]
    [ControllerName("FollowUpWay")]
    [Route("api/school/follow-up-ways")]

    public class FollowUpWayController : AbpController, IFollowUpWayAppService
    {
        /// <summary>
        /// Assigned only in the constructor, so any IFollowUpWayAppService implementation can stand
        /// behind these routes.
        /// </summary>
        private readonly IFollowUpWayAppService _followUpWayAppService;

        public FollowUpWayController(IFollowUpWayAppService followUpWayAppService)
        {
            _followUpWayAppService = followUpWayAppService;
        }

        [HttpGet]
        public virtual Task<PagedResultDto<FollowUpWayDto>> GetListAsync(GetFollowUpWaysInput input)
        {
            return _followUpWayAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<FollowUpWayDto> GetAsync(Guid id)
        {
            return _followUpWayAppService.GetAsync(id);
        }

        /// <summary>
        /// This action has no route template, so a POST to the controller's base path creates a
        /// follow-up way.
        /// </summary>
        [HttpPost]

        public virtual Task<FollowUpWayDto> CreateAsync(FollowUpWayCreateDto input)
        {
            return _followUpWayAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<FollowUpWayDto> UpdateAsync(Guid id, FollowUpWayUpdateDto input)
        {
            return _followUpWayAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _followUpWayAppService.DeleteAsync(id);
        }
    }
}
