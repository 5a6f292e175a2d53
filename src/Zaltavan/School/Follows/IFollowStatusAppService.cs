/*
 * Declares the follow status contract and its DTOs. The contract adds nothing to the shared
 * ISchoolCrudAppService. The DTOs are one read DTO for both list and detail, a create DTO that
 * requires Name, an identical update DTO and a paged free-text filter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Follows;

public interface IFollowStatusAppService : ISchoolCrudAppService<FollowStatusDto, FollowStatusDto, GetFollowStatusesInput, FollowStatusCreateDto, FollowStatusUpdateDto>
{
}

public class FollowStatusDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class FollowStatusCreateDto
{
    [Required]
    public string Name { get; set; }
}

public class FollowStatusUpdateDto : FollowStatusCreateDto;

public class GetFollowStatusesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
