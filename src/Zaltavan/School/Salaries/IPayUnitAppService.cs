/*
 * Declares the pay unit contract and its DTOs. It offers the shared CRUD and a lookup over pay
 * unit categories. There are create and identical update DTOs that require a non-blank Name and
 * take an optional category, a paged filter by text and category, and a result that pairs a unit
 * with its category.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Salaries;

public interface IPayUnitAppService : ISchoolCrudAppService<PayUnitDto, PayUnitWithNavigationPropertiesDto, GetPayUnitsInput, PayUnitCreateDto, PayUnitUpdateDto>
{
    Task<PayUnitWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetPayUnitCategoryLookupAsync(LookupRequestDto input);
}

public class PayUnitDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public Guid? PayUnitCategoryId { get; set; }
}

public class PayUnitCreateDto
{
    [Required]
    public string Name { get; set; }

    public Guid? PayUnitCategoryId { get; set; }
}

public class PayUnitUpdateDto : PayUnitCreateDto;

public class GetPayUnitsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? PayUnitCategoryId { get; set; }
}

public class PayUnitWithNavigationPropertiesDto
{
    public PayUnitDto PayUnit { get; set; }

    public PayUnitCategoryDto PayUnitCategory { get; set; }
}
