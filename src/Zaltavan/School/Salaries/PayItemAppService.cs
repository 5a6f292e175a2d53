/*
 * Pay item service. All CRUD, listing and export come from the generic base. The two lookups feed
 * pickers for the nullable salary and pay unit keys, so they are typed Guid?.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Salaries;

public class PayItemAppService(IServiceProvider services)
    : SchoolAppService<PayItem, PayItemDto, PayItemWithNavigationPropertiesDto, GetPayItemsInput, PayItemCreateDto, PayItemUpdateDto>(services), IPayItemAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetSalaryLookupAsync(LookupRequestDto input) => LookupAsync<Salary, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetPayUnitLookupAsync(LookupRequestDto input) => LookupAsync<PayUnit, Guid?>(input);
}
