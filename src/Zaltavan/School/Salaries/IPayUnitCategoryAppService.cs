/*
 * Declares the pay unit category contract and its DTOs. The contract adds nothing to the shared
 * ISchoolCrudAppService. The DTOs are one read DTO for both list and detail, create and identical
 * update DTOs that require a non-blank Name, and a paged free-text filter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Salaries;

public interface IPayUnitCategoryAppService : ISchoolCrudAppService<PayUnitCategoryDto, PayUnitCategoryDto, GetPayUnitCategoriesInput, PayUnitCategoryCreateDto, PayUnitCategoryUpdateDto>
{
}

public class PayUnitCategoryDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class PayUnitCategoryCreateDto
{
    [Required]
    public string Name { get; set; }
}

public class PayUnitCategoryUpdateDto : PayUnitCategoryCreateDto;

public class GetPayUnitCategoriesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
