/*
 * Contracts for staff annual costs, which hold one amount per staff member and fiscal year.
 * Besides CRUD, the service offers navigation-aware reads, Guid-keyed lookups, a filtered total
 * and a sync that recomputes the amount from salaries.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.FiscalYears;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Staffs;

public interface IStaffAnnualCostsAppService : ISchoolCrudAppService<StaffAnnualCostDto, StaffAnnualCostWithNavigationPropertiesDto, GetStaffAnnualCostsInput, StaffAnnualCostCreateDto, StaffAnnualCostUpdateDto>
{
    Task<StaffAnnualCostWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid>>> GetStaffLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid>>> GetFiscalYearLookupAsync(LookupRequestDto input);

    Task<StaffAnnualCostSummaryDto> GetSummaryAsync(GetStaffAnnualCostsInput input);

    /// <summary>
    /// Recomputes Amount from salaries, saves it and returns the value that was stored.
    /// </summary>
    Task<SyncCostResultDto> SyncCostAsync(Guid id);
}

public class StaffAnnualCostDto : EntityDto<Guid>
{
    public decimal Amount { get; set; }

    public Guid StaffId { get; set; }

    public Guid FiscalYearId { get; set; }
}

public class StaffAnnualCostCreateDto
{
    public decimal Amount { get; set; }

    public Guid StaffId { get; set; }

    public Guid FiscalYearId { get; set; }
}

public class StaffAnnualCostUpdateDto : StaffAnnualCostCreateDto;

public class GetStaffAnnualCostsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    /// <summary>
    /// When set, StaffId and FiscalYearId each restrict the list, the export and the total to rows
    /// with equal keys; null leaves them unrestricted.
    /// </summary>
    public Guid? StaffId { get; set; }

    public Guid? FiscalYearId { get; set; }
}

public class StaffAnnualCostWithNavigationPropertiesDto
{
    public StaffAnnualCostDto StaffAnnualCost { get; set; }

    public StaffDto Staff { get; set; }

    public FiscalYearDto FiscalYear { get; set; }
}

public class StaffAnnualCostSummaryDto
{
    public decimal TotalAmount { get; set; }
}

public class SyncCostResultDto
{
    public decimal Amount { get; set; }
}
