/*
 * Publishes school units over HTTP under api/school/school-units as plain create, read, update and
 * delete actions. It implements ISchoolUnitAppService and hands each call, unawaited, to the
 * injected service of the same interface, with no lookups or navigation-property reads.
 */
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Zaltavan.School.Shared;
using Zaltavan.School.Schools;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers.Schools
{
    [RemoteService(IsEnabled = true, Name = "School")]
    [Area("school")]
    [ControllerName("SchoolUnit")]
    [Route("api/school/school-units")]
    public class SchoolUnitController : AbpController, ISchoolUnitAppService
    {
        /// <summary>
        /// The controller's only dependency; every action delegates to it.
        /// </summary>
        private readonly ISchoolUnitAppService _schoolUnitAppService;

        public SchoolUnitController(ISchoolUnitAppService schoolUnitAppService)
        {
            _schoolUnitAppService = schoolUnitAppService;
        }
        /// <summary>
        /// The paged filter input for this bare GET is bound from request values such as the query
        /// string.
        /// </summary>
        [HttpGet]
        public virtual Task<PagedResultDto<SchoolUnitDto>> GetListAsync(GetSchoolUnitsInput input)
        {
            return _schoolUnitAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<SchoolUnitDto> GetAsync(Guid id)
        {
            return _schoolUnitAppService.GetAsync(id);
        }

        [HttpPost]
        public virtual Task<SchoolUnitDto> CreateAsync(SchoolUnitCreateDto input)
        {
            return _schoolUnitAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<SchoolUnitDto> UpdateAsync(Guid id, SchoolUnitUpdateDto input)
        {
            return _schoolUnitAppService.UpdateAsync(id, input);
        }

        /// <summary>
        /// Returns no body; whether a missing id fails is up to the service.
        /// </summary>
        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _schoolUnitAppService.DeleteAsync(id);
        }

    }
}
