/*
 * Class CRUD comes from the generic base; the category lookup uses Guid? keys to match the
 * optional ClassCategoryId on Class.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Classes;

public class ClassesAppService(IServiceProvider services)
    : SchoolAppService<Class, ClassDto, ClassWithNavigationPropertiesDto, GetClassesInput, ClassCreateDto, ClassUpdateDto>(services), IClassesAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetClassCategoryLookupAsync(LookupRequestDto input) => LookupAsync<ClassCategory, Guid?>(input);
}
