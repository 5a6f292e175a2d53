/*
 * Salary service with CRUD from the generic base, lookups for staff and pay structure, and a total
 * of the amounts that the list filter selects.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Staffs;

namespace Zaltavan.School.Salaries;

public class SalaryAppService(IServiceProvider services)
    : SchoolAppService<Salary, SalaryDto, SalaryWithNavigationPropertiesDto, GetSalariesInput, SalaryCreateDto, SalaryUpdateDto>(services), ISalaryAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetStaffLookupAsync(LookupRequestDto input) => LookupAsync<Staff, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetPayStructureLookupAsync(LookupRequestDto input) => LookupAsync<PayStructure, Guid?>(input);

    public async Task<SalarySummaryDto> GetSummaryAsync(GetSalariesInput input)
    {
        // Uses the same filter as GetListAsync but without sorting or paging, so the total covers
        // every match; when nothing matches the total is 0.
        return new SalarySummaryDto { TotalAmount = await SumAsync(CreateFilteredQuery(input).Select(s => s.Amount)) };
    }
}
