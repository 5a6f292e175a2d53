/*
 * Serves grades under api/school/grades through an injected IGradeAppService. Besides create,
 * read, update, delete and a paged list, it adds an on-going-grade read that takes an optional
 * tenant id and returns one GradeDto. Like the other actions, it only forwards the call and
 * returns the service's task.
 */
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using Zaltavan.School.Grades;
using Zaltavan.School.Shared;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Content;

namespace Zaltavan.School.Controllers.Grades
{
    [RemoteService(Name = "School")]
    [Area("school")]
    [ControllerName("Grade")]
    [Route("api/school/grades")]

    public class GradeController : AbpController, IGradeAppService
    {
        /// <summary>
        /// This is the single dependency, and every action reads through it, GetOnGoingGradeAsync
        /// included.
        /// </summary>
        private readonly IGradeAppService _gradeAppService;

        public GradeController(IGradeAppService gradeAppService)
        {
            _gradeAppService = gradeAppService;
        }

        [HttpGet]
        public virtual Task<PagedResultDto<GradeDto>> GetListAsync(GetGradesInput input)
        {
            return _gradeAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<GradeDto> GetAsync(Guid id)
        {
            return _gradeAppService.GetAsync(id);
        }

        /// <summary>
        /// Attribute routing ranks literal segments above parameters, so "on-going-grade" is never
        /// read as an id. tenantId is optional and is bound from the query string.
        /// </summary>
        [HttpGet]
        [Route("on-going-grade")]
        public virtual Task<GradeDto> GetOnGoingGradeAsync(Guid? tenantId)
        {
            // A missing tenantId arrives as null and is passed on unchanged. How it is resolved,
            // and what comes back when no grade matches, is decided by the service.
            return _gradeAppService.GetOnGoingGradeAsync(tenantId);
        }

        [HttpPost]

        public virtual Task<GradeDto> CreateAsync(GradeCreateDto input)
        {
            return _gradeAppService.CreateAsync(input);
        }

        /// <summary>
        /// Update and delete share the {id} template with GetAsync and differ only by HTTP verb.
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        public virtual Task<GradeDto> UpdateAsync(Guid id, GradeUpdateDto input)
        {
            return _gradeAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _gradeAppService.DeleteAsync(id);
        }
    }
}
