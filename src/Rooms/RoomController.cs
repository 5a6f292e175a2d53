/*
 * Maps room management onto api/school/rooms and hands each action to IRoomsAppService unchanged.
 * The list and the Excel export share GetRoomsInput, so the same query parameters filter both. The
 * export is served at bunks-to-excel and returns a FileDto. A paged building lookup sits at
 * building-lookup.
 */
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zaltavan.School.Rooms;
using Zaltavan.School.Shared;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers.Rooms;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("Room")]
[Route("api/school/rooms")]

public class RoomController : AbpController, IRoomsAppService
{
    private readonly IRoomsAppService _roomsAppService;

    public RoomController(IRoomsAppService roomsAppService)
    {
        _roomsAppService = roomsAppService;
    }

    [HttpGet]

    public Task<PagedResultDto<RoomWithNavigationPropertiesDto>> GetListAsync(GetRoomsInput input)
    {
        return _roomsAppService.GetListAsync(input);
    }

    /// <summary>
    /// Like building-lookup, this literal path outranks the {id} template, so a GET to it never
    /// reaches GetAsync with a non-Guid id.
    /// </summary>
    [HttpGet]
    [Route("bunks-to-excel")]

    public Task<FileDto> GetListToExcelAsync(GetRoomsInput input)
    {
        return _roomsAppService.GetListToExcelAsync(input);
    }

    [HttpGet]
    [Route("with-navigation-properties/{id}")]
    public Task<RoomWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
    {
        return _roomsAppService.GetWithNavigationPropertiesAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<RoomDto> GetAsync(Guid id)
    {
        return _roomsAppService.GetAsync(id);
    }

    [HttpGet]
    [Route("building-lookup")]
    public Task<PagedResultDto<LookupDto<Guid?>>> GetBuildingLookupAsync(LookupRequestDto input)
    {
        return _roomsAppService.GetBuildingLookupAsync(input);
    }

    [HttpPost]
    public virtual Task<RoomDto> CreateAsync(RoomCreateDto input)
    {
        return _roomsAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<RoomDto> UpdateAsync(Guid id, RoomUpdateDto input)
    {
        // The route id and the update DTO are passed to the service together, and the service
        // decides how they are applied.
        return _roomsAppService.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _roomsAppService.DeleteAsync(id);
    }
}
