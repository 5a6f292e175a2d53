/*
 * Exposes class-staff records under api/school/class-staffs as plain CRUD that hands each action
 * to IClassStaffAppService. The service's task is returned unchanged. The controller keeps only
 * the service reference and does no work of its own. Because it implements the same interface, a
 * signature change there must be repeated here.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Classes;
using Zaltavan.School.Controllers;

namespace Zaltavan.School.Controllers.Classes
{
    [RemoteService(Name = "School")]
    [Area("school")]
    [ControllerName("ClassStaff")]
    [Route("api/school/class-staffs")]

    public class ClassStaffController : AbpController, IClassStaffAppService
    {
        private readonly IClassStaffAppService _classStaffAppService;

        public ClassStaffController(IClassStaffAppService classStaffAppService)
        {
            _classStaffAppService = classStaffAppService;
        }

        [HttpGet]
        public virtual Task<PagedResultDto<ClassStaffDto>> GetListAsync(GetClassStaffsInput input)
        {
            return _classStaffAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<ClassStaffDto> GetAsync(Guid id)
        {
            return _classStaffAppService.GetAsync(id);
        }

        /// <summary>
        /// All five actions are virtual, so a derived controller can override any of them without
        /// touching the service.
        /// </summary>
        [HttpPost]
        public virtual Task<ClassStaffDto> CreateAsync(ClassStaffCreateDto input)
        {
            return _classStaffAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<ClassStaffDto> UpdateAsync(Guid id, ClassStaffUpdateDto input)
        {
            return _classStaffAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _classStaffAppService.DeleteAsync(id);
        }
    }
}
