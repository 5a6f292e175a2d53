/*
 * Exposes buildings under api/school/buildings as plain CRUD that forwards each action to
 * IBuildingsAppService. It returns the service's task unchanged. Unlike most controllers here, it
 * has no navigation-property or lookup routes. The class also implements IBuildingsAppService, so
 * both must change together.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Buildings;
using Zaltavan.School.Controllers;

namespace Zaltavan.School.Controllers.Buildings
{
    [RemoteService(Name = "School")]
    [Area("school")]
    [ControllerName("Building")]
    [Route("api/school/buildings")]

    public class BuildingController : AbpController, IBuildingsAppService
    {
        private readonly IBuildingsAppService _buildingsAppService;

        public BuildingController(IBuildingsAppService buildingsAppService)
        {
            _buildingsAppService = buildingsAppService;
        }

        [HttpGet]
        public virtual Task<PagedResultDto<BuildingDto>> GetListAsync(GetBuildingsInput input)
        {
            return _buildingsAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<BuildingDto> GetAsync(Guid id)
        {
            return _buildingsAppService.GetAsync(id);
        }

        [HttpPost]
        public virtual Task<BuildingDto> CreateAsync(BuildingCreateDto input)
        {
            return _buildingsAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<BuildingDto> UpdateAsync(Guid id, BuildingUpdateDto input)
        {
            return _buildingsAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _buildingsAppService.DeleteAsync(id);
        }
    }
}
