/*
 * Staff annual cost service with CRUD from the generic base, Guid-keyed lookups, a total over the
 * list filter, and SyncCostAsync, which rebuilds one cost from salaries and saves it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.FiscalYears;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Staffs;

public class StaffAnnualCostsAppService(IServiceProvider services)
    : SchoolAppService<StaffAnnualCost, StaffAnnualCostDto, StaffAnnualCostWithNavigationPropertiesDto, GetStaffAnnualCostsInput, StaffAnnualCostCreateDto, StaffAnnualCostUpdateDto>(services), IStaffAnnualCostsAppService
{
    public Task<PagedResultDto<LookupDto<Guid>>> GetStaffLookupAsync(LookupRequestDto input) => LookupAsync<Staff, Guid>(input);

    public Task<PagedResultDto<LookupDto<Guid>>> GetFiscalYearLookupAsync(LookupRequestDto input) => LookupAsync<FiscalYear, Guid>(input);

    public async Task<StaffAnnualCostSummaryDto> GetSummaryAsync(GetStaffAnnualCostsInput input)
    {
        // Uses the same filter as the list, without paging, so the total covers every match.
        return new StaffAnnualCostSummaryDto { TotalAmount = await SumAsync(CreateFilteredQuery(input).Select(c => c.Amount)) };
    }

    /// <summary>Sets the cost to the staff's salaries in the fiscal year's Year.</summary>
    public async Task<SyncCostResultDto> SyncCostAsync(Guid id)
    {
        var cost = await FindAsync<StaffAnnualCost>(id);
        // Every month with a matching Year counts: twelve salaries of 3000 give 36000, and no
        // salaries give 0.
        cost.Amount = await SumAsync(Db.Salaries.Where(s => s.StaffId == cost.StaffId && s.Year == cost.FiscalYear.Year).Select(s => s.Amount));
        await Db.SaveChangesAsync();
        return new SyncCostResultDto { Amount = cost.Amount };
    }
}
