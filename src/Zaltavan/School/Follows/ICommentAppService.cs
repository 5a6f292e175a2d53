/*
 * Declares the comment service contract and its DTOs: a read DTO, a create DTO whose Content is
 * required, an update DTO identical to create, a paged list filter, and a result that pairs a
 * comment with its Follow.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Follows;

public interface ICommentAppService : ISchoolCrudAppService<CommentDto, CommentWithNavigationPropertiesDto, GetCommentsInput, CommentCreateDto, CommentUpdateDto>
{
    Task<CommentWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetFollowLookupAsync(LookupRequestDto input);
}

public class CommentDto : EntityDto<Guid>
{
    public string Content { get; set; }

    public Guid? FollowId { get; set; }
}

public class CommentCreateDto
{
    /// <summary>
    /// By default RequiredAttribute rejects null, empty and whitespace-only text, while FollowId
    /// may stay null and leave the comment unattached.
    /// </summary>
    [Required]
    public string Content { get; set; }

    public Guid? FollowId { get; set; }
}

public class CommentUpdateDto : CommentCreateDto;

public class GetCommentsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? FollowId { get; set; }
}

public class CommentWithNavigationPropertiesDto
{
    public CommentDto Comment { get; set; }

    public FollowDto Follow { get; set; }
}
