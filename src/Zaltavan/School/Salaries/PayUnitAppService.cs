/*
 * Pay unit service with CRUD from the generic base, plus a category lookup keyed by Guid? to match
 * the nullable PayUnitCategoryId.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Salaries;

public class PayUnitAppService(IServiceProvider services)
    : SchoolAppService<PayUnit, PayUnitDto, PayUnitWithNavigationPropertiesDto, GetPayUnitsInput, PayUnitCreateDto, PayUnitUpdateDto>(services), IPayUnitAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetPayUnitCategoryLookupAsync(LookupRequestDto input) => LookupAsync<PayUnitCategory, Guid?>(input);
}
