/*
 * Annual pay plan service. Create and update both go through SavePlanAsync, which copies the plan
 * fields from the input, recomputes AnnualAmount from the estimate and saves. The estimate reads
 * only the pay structure's current unit amounts.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Salaries;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Staffs;

public class StaffPayStructuresAppService(IServiceProvider services)
    : SchoolAppService<StaffPayStructure, StaffPayStructureDto, StaffPayStructureWithNavigationPropertiesDto, GetStaffPayStructuresInput, StaffPayStructureCreateDto, StaffPayStructureUpdateDto>(services), IStaffPayStructuresAppService
{
    public Task<PagedResultDto<LookupDto<Guid>>> GetStaffLookupAsync(LookupRequestDto input) => LookupAsync<Staff, Guid>(input);

    public Task<PagedResultDto<LookupDto<Guid>>> GetPayStructureLookupAsync(LookupRequestDto input) => LookupAsync<PayStructure, Guid>(input);

    public async Task<StaffPayStructureSummaryDto> GetSummaryAsync(GetStaffPayStructuresInput input)
    {
        return new StaffPayStructureSummaryDto { TotalAmount = await SumAsync(CreateFilteredQuery(input).Select(s => s.AnnualAmount)) };
    }

    public async Task<string> CreateAnnualPayPlanAsync(StaffAnnualPayPlanCreateDto input)
    {
        var plan = new StaffPayStructure();
        // The new plan is staged before SavePlanAsync fills it, so the single save there inserts
        // it.
        Db.StaffPayStructures.Add(plan);
        return await SavePlanAsync(plan, input);
    }

    public async Task<string> UpdateAnnualPayPlanAsync(StaffAnnualPayPlanUpdateDto input)
    {
        return await SavePlanAsync(await FindAsync<StaffPayStructure>(input.Id), input);
    }

    /// <summary>Months times the sum of the pay structure's pay-unit amounts.</summary>
    public async Task<decimal> GetEstimatedAnnualPayAmountAsync(StaffAnnualPayPlanCreateDto input)
    {
        // Units of 1000 and 500 with Months 12 give 18000; a structure with no units gives 0.
        return input.Months * await SumAsync(Db.PayStructurePayUnits.Where(u => u.PayStructureId == input.PayStructureId).Select(u => u.Amount));
    }

    private async Task<string> SavePlanAsync(StaffPayStructure plan, StaffAnnualPayPlanCreateDto input)
    {
        (plan.StaffId, plan.PayStructureId, plan.Year, plan.Months) = (input.StaffId, input.PayStructureId, input.Year, input.Months);
        // Later edits to unit amounts leave stored plans unchanged until the plan is updated
        // again.
        plan.AnnualAmount = await GetEstimatedAnnualPayAmountAsync(input);
        await Db.SaveChangesAsync();
        return plan.Id.ToString();
    }
}
