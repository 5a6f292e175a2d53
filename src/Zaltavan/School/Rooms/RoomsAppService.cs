/*
 * Serves room CRUD from the shared base and adds a building lookup, passing the request to the
 * inherited LookupAsync with a nullable Guid key.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Buildings;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Rooms;

public class RoomsAppService(IServiceProvider services)
    : SchoolAppService<Room, RoomDto, RoomWithNavigationPropertiesDto, GetRoomsInput, RoomCreateDto, RoomUpdateDto>(services), IRoomsAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetBuildingLookupAsync(LookupRequestDto input) => LookupAsync<Building, Guid?>(input);
}
