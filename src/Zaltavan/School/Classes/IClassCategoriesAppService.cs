/*
 * Declares the class-category CRUD contract with no extra members; the flat DTO doubles as the
 * navigation DTO and Name is required on create and update.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Classes;

public interface IClassCategoriesAppService : ISchoolCrudAppService<ClassCategoryDto, ClassCategoryDto, GetClassCategoriesInput, ClassCategoryCreateDto, ClassCategoryUpdateDto>
{
}

public class ClassCategoryDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class ClassCategoryCreateDto
{
    [Required]
    public string Name { get; set; }
}

public class ClassCategoryUpdateDto : ClassCategoryCreateDto;

public class GetClassCategoriesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
