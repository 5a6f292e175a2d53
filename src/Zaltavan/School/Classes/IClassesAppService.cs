/*
 * Declares the class service contract and DTOs; the navigation DTO pairs a class with its
 * category, and the category lookup is keyed by Guid? because a class may have none.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Classes;

public interface IClassesAppService : ISchoolCrudAppService<ClassDto, ClassWithNavigationPropertiesDto, GetClassesInput, ClassCreateDto, ClassUpdateDto>
{
    Task<ClassWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetClassCategoryLookupAsync(LookupRequestDto input);
}

public class ClassDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public Guid? ClassCategoryId { get; set; }
}

public class ClassCreateDto
{
    [Required]
    public string Name { get; set; }

    /// <summary>
    /// Nullable, so a class can be created with no category.
    /// </summary>
    public Guid? ClassCategoryId { get; set; }
}

public class ClassUpdateDto : ClassCreateDto;

public class GetClassesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    /// <summary>
    /// Nullable so a listing request can leave it unset.
    /// </summary>
    public Guid? ClassCategoryId { get; set; }
}

public class ClassWithNavigationPropertiesDto
{
    public ClassDto Class { get; set; }

    public ClassCategoryDto ClassCategory { get; set; }
}
