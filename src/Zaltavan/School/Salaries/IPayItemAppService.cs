/*
 * Declares the pay item contract and its DTOs. It offers the shared CRUD and lookups over salaries
 * and pay units. A pay item is an amount tied to an optional salary and pay unit. There are create
 * and identical update DTOs, a paged filter by text and both ids, and a result that bundles an
 * item with its salary and pay unit.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Salaries;

public interface IPayItemAppService : ISchoolCrudAppService<PayItemDto, PayItemWithNavigationPropertiesDto, GetPayItemsInput, PayItemCreateDto, PayItemUpdateDto>
{
    Task<PayItemWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetSalaryLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetPayUnitLookupAsync(LookupRequestDto input);
}

public class PayItemDto : EntityDto<Guid>
{
    public decimal Amount { get; set; }

    public Guid? SalaryId { get; set; }

    public Guid? PayUnitId { get; set; }
}

public class PayItemCreateDto
{
    /// <summary>
    /// No field is Required, so an empty request creates an item with amount 0 and no links.
    /// </summary>
    public decimal Amount { get; set; }

    public Guid? SalaryId { get; set; }

    public Guid? PayUnitId { get; set; }
}

public class PayItemUpdateDto : PayItemCreateDto;

public class GetPayItemsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? SalaryId { get; set; }

    public Guid? PayUnitId { get; set; }
}

public class PayItemWithNavigationPropertiesDto
{
    public PayItemDto PayItem { get; set; }

    public SalaryDto Salary { get; set; }

    public PayUnitDto PayUnit { get; set; }
}
