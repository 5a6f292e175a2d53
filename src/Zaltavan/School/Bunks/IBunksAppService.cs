/*
 * Declares the bunk service contract and DTOs; the navigation DTO bundles a bunk with its room and
 * user, and lookups supply both.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Rooms;
using Zaltavan.School.Shared;
using Zaltavan.School.Users;

namespace Zaltavan.School.Bunks;

public interface IBunksAppService : ISchoolCrudAppService<BunkDto, BunkWithNavigationPropertiesDto, GetBunksInput, BunkCreateDto, BunkUpdateDto>
{
    Task<BunkWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid>>> GetRoomLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input);
}

public class BunkDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public Guid RoomId { get; set; }

    public Guid AppUserId { get; set; }
}

public class BunkCreateDto
{
    /// <summary>
    /// Name must be non-whitespace text; RoomId and AppUserId carry no validation attribute.
    /// </summary>
    [Required]
    public string Name { get; set; }

    public Guid RoomId { get; set; }

    public Guid AppUserId { get; set; }
}

public class BunkUpdateDto : BunkCreateDto;

/// <summary>
/// Both ids are nullable so a listing request may leave either one unset.
/// </summary>
public class GetBunksInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? RoomId { get; set; }

    public Guid? AppUserId { get; set; }
}

public class BunkWithNavigationPropertiesDto
{
    public BunkDto Bunk { get; set; }

    public RoomDto Room { get; set; }

    public AppUserDto AppUser { get; set; }
}
