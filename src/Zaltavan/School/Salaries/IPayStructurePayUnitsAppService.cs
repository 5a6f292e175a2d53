/*
 * Declares the contract for amounts that link a pay structure to a pay unit, with lookups over
 * both tables, and its DTOs. Create and update share one shape: an amount and two optional ids
 * with no required field, so an empty request yields amount 0 and no links. The list filter adds
 * text and both ids to paging and sorting, and the navigation result bundles a row with its
 * structure and unit.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Salaries;

public interface IPayStructurePayUnitsAppService : ISchoolCrudAppService<PayStructurePayUnitDto, PayStructurePayUnitWithNavigationPropertiesDto, GetPayStructurePayUnitsInput, PayStructurePayUnitCreateDto, PayStructurePayUnitUpdateDto>
{
    Task<PayStructurePayUnitWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetPayUnitLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetPayStructureLookupAsync(LookupRequestDto input);
}

public class PayStructurePayUnitDto : EntityDto<Guid>
{
    public decimal Amount { get; set; }

    public Guid? PayStructureId { get; set; }

    public Guid? PayUnitId { get; set; }
}

public class PayStructurePayUnitCreateDto
{
    public decimal Amount { get; set; }

    public Guid? PayStructureId { get; set; }

    public Guid? PayUnitId { get; set; }
}

public class PayStructurePayUnitUpdateDto : PayStructurePayUnitCreateDto;

public class GetPayStructurePayUnitsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? PayStructureId { get; set; }

    public Guid? PayUnitId { get; set; }
}

public class PayStructurePayUnitWithNavigationPropertiesDto
{
    public PayStructurePayUnitDto PayStructurePayUnit { get; set; }

    public PayStructureDto PayStructure { get; set; }

    public PayUnitDto PayUnit { get; set; }
}
