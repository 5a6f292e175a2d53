/*
 * Bunk CRUD comes from the generic SchoolAppService base; the two added lookups list Room and
 * AppUser entries through the inherited LookupAsync with Guid keys.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Rooms;
using Zaltavan.School.Shared;
using Zaltavan.School.Users;

namespace Zaltavan.School.Bunks;

public class BunksAppService(IServiceProvider services)
    : SchoolAppService<Bunk, BunkDto, BunkWithNavigationPropertiesDto, GetBunksInput, BunkCreateDto, BunkUpdateDto>(services), IBunksAppService
{
    public Task<PagedResultDto<LookupDto<Guid>>> GetRoomLookupAsync(LookupRequestDto input) => LookupAsync<Room, Guid>(input);

    public Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input) => LookupAsync<AppUser, Guid>(input);
}
