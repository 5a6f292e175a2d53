/*
 * Service for the rows that link pay structures to pay units. CRUD comes from the generic base,
 * and it adds lookups for the two foreign keys, typed Guid? to match the nullable keys on the
 * entity.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Salaries;

public class PayStructurePayUnitsAppService(IServiceProvider services)
    : SchoolAppService<PayStructurePayUnit, PayStructurePayUnitDto, PayStructurePayUnitWithNavigationPropertiesDto, GetPayStructurePayUnitsInput, PayStructurePayUnitCreateDto, PayStructurePayUnitUpdateDto>(services), IPayStructurePayUnitsAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetPayUnitLookupAsync(LookupRequestDto input) => LookupAsync<PayUnit, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetPayStructureLookupAsync(LookupRequestDto input) => LookupAsync<PayStructure, Guid?>(input);
}
