/*
 * Serves bunks under api/school/bunks by forwarding every action to IBunksAppService and returning
 * its task as is. Alongside CRUD, it exposes the list and single-item reads with navigation
 * properties, plus room and app-user lookups. The lookups sit on literal paths next to {id}. The
 * controller adds no logic and holds only the service reference. Because it implements
 * IBunksAppService, its signatures must match that interface.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Bunks;
using Zaltavan.School.Shared;
using Zaltavan.School.Controllers;

namespace Zaltavan.School.Controllers.Bunks
{
    [RemoteService(Name = "School")]
    [Area("school")]
    [ControllerName("Bunk")]
    [Route("api/school/bunks")]

    public class BunkController : AbpController, IBunksAppService
    {
        private readonly IBunksAppService _bunksAppService;

        public BunkController(IBunksAppService bunksAppService)
        {
            _bunksAppService = bunksAppService;
        }

        [HttpGet]
        public Task<PagedResultDto<BunkWithNavigationPropertiesDto>> GetListAsync(GetBunksInput input)
        {
            return _bunksAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<BunkWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _bunksAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<BunkDto> GetAsync(Guid id)
        {
            return _bunksAppService.GetAsync(id);
        }

        [HttpGet]
        [Route("room-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetRoomLookupAsync(LookupRequestDto input)
        {
            return _bunksAppService.GetRoomLookupAsync(input);
        }

        [HttpGet]
        [Route("app-user-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input)
        {
            return _bunksAppService.GetAppUserLookupAsync(input);
        }

        [HttpPost]
        public virtual Task<BunkDto> CreateAsync(BunkCreateDto input)
        {
            return _bunksAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<BunkDto> UpdateAsync(Guid id, BunkUpdateDto input)
        {
            return _bunksAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _bunksAppService.DeleteAsync(id);
        }
    }
}
