/*
 * Declares the room service contract and its DTOs: the shared CRUD, a building lookup, and a call
 * that returns a FileDto for a filtered room list. It also declares create and identical update
 * DTOs that require a non-blank Name, a paged filter by text and building, and a result that pairs
 * a room with its building.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Buildings;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Rooms;

public interface IRoomsAppService : ISchoolCrudAppService<RoomDto, RoomWithNavigationPropertiesDto, GetRoomsInput, RoomCreateDto, RoomUpdateDto>
{
    Task<RoomWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetBuildingLookupAsync(LookupRequestDto input);

    Task<FileDto> GetListToExcelAsync(GetRoomsInput input);
}

public class RoomDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public int Capacity { get; set; }

    public Guid? BuildingId { get; set; }
}

public class RoomCreateDto
{
    [Required]
    public string Name { get; set; }

    /// <summary>
    /// A plain int with no range attribute, so zero or negative capacities pass validation.
    /// </summary>
    public int Capacity { get; set; }

    public Guid? BuildingId { get; set; }
}

public class RoomUpdateDto : RoomCreateDto;

public class GetRoomsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? BuildingId { get; set; }
}

public class RoomWithNavigationPropertiesDto
{
    public RoomDto Room { get; set; }

    public BuildingDto Building { get; set; }
}
