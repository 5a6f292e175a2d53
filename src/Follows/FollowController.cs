/*
 * Exposes follow records at api/school/follows and forwards every call to an injected
 * IFollowAppService. Besides create, read, update, delete and the navigation-property reads, it
 * offers four lookup routes: follow-up ways, follow statuses, students and app users. Each lookup
 * takes a LookupRequestDto and returns a page of LookupDto<Guid?>. The controller keeps no state
 * beyond the service reference and returns each service task directly.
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
    [ControllerName("Follow")]
    [Route("api/school/follows")]

    public class FollowController : AbpController, IFollowAppService
    {
        private readonly IFollowAppService _followAppService;

        public FollowController(IFollowAppService followAppService)
        {
            _followAppService = followAppService;
        }

        [HttpGet]
        public Task<PagedResultDto<FollowWithNavigationPropertiesDto>> GetListAsync(GetFollowsInput input)
        {
            return _followAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<FollowWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _followAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<FollowDto> GetAsync(Guid id)
        {
            return _followAppService.GetAsync(id);
        }

        /// <summary>
        /// The four lookup actions share one shape: a fixed one-segment route that is preferred
        /// over {id}, a LookupRequestDto in, and a paged LookupDto&lt;Guid?&gt; out. Adding a
        /// lookup method to the service interface forces a matching action here, which can follow
        /// the same pattern.
        /// </summary>
        [HttpGet]
        [Route("follow-up-way-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetFollowUpWayLookupAsync(LookupRequestDto input)
        {
            return _followAppService.GetFollowUpWayLookupAsync(input);
        }

        [HttpGet]
        [Route("follow-status-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetFollowStatusLookupAsync(LookupRequestDto input)
        {
            return _followAppService.GetFollowStatusLookupAsync(input);
        }

        [HttpGet]
        [Route("student-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetStudentLookupAsync(LookupRequestDto input)
        {
            return _followAppService.GetStudentLookupAsync(input);
        }

        [HttpGet]
        [Route("app-user-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input)
        {
            return _followAppService.GetAppUserLookupAsync(input);
        }

        [HttpPost]

        public virtual Task<FollowDto> CreateAsync(FollowCreateDto input)
        {
            return _followAppService.CreateAsync(input);
        }

        /// <summary>
        /// Update receives the id from the route and the FollowUpdateDto separately. The controller
        /// does not compare them or check that the record exists before calling the service.
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        public virtual Task<FollowDto> UpdateAsync(Guid id, FollowUpdateDto input)
        {
            return _followAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _followAppService.DeleteAsync(id);
        }
    }
}
