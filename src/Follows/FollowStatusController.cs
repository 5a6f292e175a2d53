/*
 * Provides follow statuses under api/school/follow-statuses, with create, read, update, delete and
 * a paged list. The injected IFollowStatusAppService does all the work, and every action is a
 * one-line pass-through that returns the service's task. Every action here is virtual, so a
 * derived controller can override any of them.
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
    [ControllerName("FollowStatus")]
    [Route("api/school/follow-statuses")]

    public class FollowStatusController : AbpController, IFollowStatusAppService
    {
        private readonly IFollowStatusAppService _followStatusAppService;

        public FollowStatusController(IFollowStatusAppService followStatusAppService)
        {
            _followStatusAppService = followStatusAppService;
        }

        /// <summary>
        /// GetFollowStatusesInput carries the list's query options, and whatever paging or
        /// filtering it holds is applied in the service, not here.
        /// </summary>
        [HttpGet]
        public virtual Task<PagedResultDto<FollowStatusDto>> GetListAsync(GetFollowStatusesInput input)
        {
            return _followStatusAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<FollowStatusDto> GetAsync(Guid id)
        {
            return _followStatusAppService.GetAsync(id);
        }

        [HttpPost]

        public virtual Task<FollowStatusDto> CreateAsync(FollowStatusCreateDto input)
        {
            return _followStatusAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<FollowStatusDto> UpdateAsync(Guid id, FollowStatusUpdateDto input)
        {
            return _followStatusAppService.UpdateAsync(id, input);
        }

        /// <summary>
        /// Returns the service's bare Task, so a delete produces no value.
        /// </summary>
        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _followStatusAppService.DeleteAsync(id);
        }
    }
}
