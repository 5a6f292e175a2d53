/*
 * Handles comment requests under api/school/comments by delegating every action to an injected
 * ICommentAppService. The list and the with-navigation-properties read return
 * CommentWithNavigationPropertiesDto, and GetAsync returns the plain CommentDto. The follow-lookup
 * route returns a page of LookupDto<Guid?> items for the given LookupRequestDto. Create, update
 * and delete pass through the same way.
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
    [ControllerName("Comment")]
    [Route("api/school/comments")]

    public class CommentController : AbpController, ICommentAppService
    {
        private readonly ICommentAppService _commentAppService;

        public CommentController(ICommentAppService commentAppService)
        {
            _commentAppService = commentAppService;
        }

        /// <summary>
        /// Unlike GetAsync and the write actions, this action is not virtual, and neither are the
        /// navigation read and the lookup. A derived controller can hide these three but not
        /// override them.
        /// </summary>
        [HttpGet]
        public Task<PagedResultDto<CommentWithNavigationPropertiesDto>> GetListAsync(GetCommentsInput input)
        {
            return _commentAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<CommentWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _commentAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<CommentDto> GetAsync(Guid id)
        {
            return _commentAppService.GetAsync(id);
        }

        /// <summary>
        /// follow-lookup is a literal route, so it is matched ahead of the {id} template used by
        /// GetAsync, UpdateAsync and DeleteAsync.
        /// </summary>
        [HttpGet]
        [Route("follow-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetFollowLookupAsync(LookupRequestDto input)
        {
            return _commentAppService.GetFollowLookupAsync(input);
        }

        [HttpPost]

        public virtual Task<CommentDto> CreateAsync(CommentCreateDto input)
        {
            return _commentAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<CommentDto> UpdateAsync(Guid id, CommentUpdateDto input)
        {
            return _commentAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _commentAppService.DeleteAsync(id);
        }
    }
}
