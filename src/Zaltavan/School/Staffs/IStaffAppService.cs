/*
 * Staff contracts: the service interface adds navigation reads, lookups for the optional user and
 * job links, and bulk attachment creation. The DTOs mirror the entity, with Name required.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Attachments;
using Zaltavan.School.Shared;
using Zaltavan.School.Users;

namespace Zaltavan.School.Staffs;

public interface IStaffAppService : ISchoolCrudAppService<StaffDto, StaffWithNavigationPropertiesDto, GetStaffsInput, StaffCreateDto, StaffUpdateDto>
{
    Task<StaffWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetJobLookupAsync(LookupRequestDto input);

    /// <summary>
    /// Saves all attachments against input.EntityId with the entity type "Staff" in one save.
    /// </summary>
    Task<List<AttachmentDto>> CreateAttachmentsAsync(AttachmentCreateBulkDto input);
}

public class StaffDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public string PhoneNumber { get; set; }

    public Guid? AppUserId { get; set; }

    public Guid? JobId { get; set; }
}

public class StaffCreateDto
{
    [Required]
    public string Name { get; set; }

    public string PhoneNumber { get; set; }

    public Guid? AppUserId { get; set; }

    public Guid? JobId { get; set; }
}

public class StaffUpdateDto : StaffCreateDto;

public class GetStaffsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    /// <summary>
    /// A non-null AppUserId or JobId narrows the list to rows with an equal key.
    /// </summary>
    public Guid? AppUserId { get; set; }

    public Guid? JobId { get; set; }
}

public class StaffWithNavigationPropertiesDto
{
    public StaffDto Staff { get; set; }

    public AppUserDto AppUser { get; set; }

    public JobDto Job { get; set; }
}
