/*
 * Serves class records over HTTP under api/school/classes by handing every action to an injected
 * IClassesAppService. Besides create, read, update and delete, it offers a list and a
 * single-record read that return ClassWithNavigationPropertiesDto. It also offers a paged lookup
 * of class categories. No action awaits or changes the result; the service's task is returned as
 * is.
 */
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using Zaltavan.School.Classes;
using Zaltavan.School.Shared;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Content;

namespace Zaltavan.School.Controllers.Classes
{
    [RemoteService(Name = "School")]
    [Area("school")]
    [ControllerName("Class")]
    [Route("api/school/classes")]

    public class ClassesController : AbpController, IClassesAppService
    {
        private readonly IClassesAppService _classesAppService;

        public ClassesController(IClassesAppService classesAppService)
        {
            _classesAppService = classesAppService;
        }

        [HttpGet]
        public Task<PagedResultDto<ClassWithNavigationPropertiesDto>> GetListAsync(GetClassesInput input)
        {
            return _classesAppService.GetListAsync(input);
        }

        /// <summary>
        /// This two-segment template cannot clash with the single-segment {id}. This read returns
        /// ClassWithNavigationPropertiesDto, while GetAsync below returns the plain ClassDto for
        /// the same id.
        /// </summary>
        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<ClassWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _classesAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<ClassDto> GetAsync(Guid id)
        {
            return _classesAppService.GetAsync(id);
        }

        /// <summary>
        /// A GET to class-category-lookup selects this action rather than GetAsync, because a
        /// literal segment outranks the {id} parameter.
        /// </summary>
        [HttpGet]
        [Route("class-category-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetClassCategoryLookupAsync(LookupRequestDto input)
        {
            return _classesAppService.GetClassCategoryLookupAsync(input);
        }

        [HttpPost]

        public virtual Task<ClassDto> CreateAsync(ClassCreateDto input)
        {
            return _classesAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<ClassDto> UpdateAsync(Guid id, ClassUpdateDto input)
        {
            return _classesAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _classesAppService.DeleteAsync(id);
        }
    }
}
