/*
 * Serves comment CRUD through the shared SchoolAppService base and adds one lookup over Follow
 * records, used to pick the follow-up a comment is attached to.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Follows;

public class CommentAppService(IServiceProvider services)
    : SchoolAppService<Comment, CommentDto, CommentWithNavigationPropertiesDto, GetCommentsInput, CommentCreateDto, CommentUpdateDto>(services), ICommentAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetFollowLookupAsync(LookupRequestDto input) => LookupAsync<Follow, Guid?>(input);
}
