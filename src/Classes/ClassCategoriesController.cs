/*
 * Exposes class categories over HTTP under api/school/class-categories, covering create, read,
 * update, delete and a paged list. The controller holds one injected IClassCategoriesAppService.
 * Each action passes its arguments to the service method of the same name and returns that
 * method's task unchanged, so all rules and data access live in the service.
 */
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using Zaltavan.School.Classes;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Content;

namespace Zaltavan.School.Controllers.Classes
{
    [RemoteService(Name = "School")]
    [Area("school")]
    [ControllerName("ClassCategory")]
    [Route("api/school/class-categories")]

    public class ClassCategoriesController : AbpController, IClassCategoriesAppService
    {
        /// <summary>
        /// Set once in the constructor. Because the controller implements the same interface as the
        /// service, every action signature must match the service. A new interface member will not
        /// compile until an action is added here too.
        /// </summary>
        private readonly IClassCategoriesAppService _classCategoriesAppService;

        public ClassCategoriesController(IClassCategoriesAppService classCategoriesAppService)
        {
            _classCategoriesAppService = classCategoriesAppService;
        }

        [HttpGet]
        public virtual Task<PagedResultDto<ClassCategoryDto>> GetListAsync(GetClassCategoriesInput input)
        {
            return _classCategoriesAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<ClassCategoryDto> GetAsync(Guid id)
        {
            return _classCategoriesAppService.GetAsync(id);
        }

        [HttpPost]

        public virtual Task<ClassCategoryDto> CreateAsync(ClassCategoryCreateDto input)
        {
            return _classCategoriesAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<ClassCategoryDto> UpdateAsync(Guid id, ClassCategoryUpdateDto input)
        {
            return _classCategoriesAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _classCategoriesAppService.DeleteAsync(id);
        }
    }
}
