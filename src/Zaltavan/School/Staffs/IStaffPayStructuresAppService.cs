/*
 * Contracts for annual pay plans, each tying a staff member and a pay structure to a year and a
 * month count, with a computed annual amount. Besides CRUD, the service offers plan creation and
 * update that compute the amount, an estimate that saves nothing, lookups and a filtered total.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Salaries;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Staffs;

public interface IStaffPayStructuresAppService : ISchoolCrudAppService<StaffPayStructureDto, StaffPayStructureWithNavigationPropertiesDto, GetStaffPayStructuresInput, StaffPayStructureCreateDto, StaffPayStructureUpdateDto>
{
    Task<StaffPayStructureWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid>>> GetStaffLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid>>> GetPayStructureLookupAsync(LookupRequestDto input);

    Task<StaffPayStructureSummaryDto> GetSummaryAsync(GetStaffPayStructuresInput input);

    /// <summary>
    /// Returns the saved plan's Id as a string; AnnualAmount is computed rather than taken from the
    /// input.
    /// </summary>
    Task<string> CreateAnnualPayPlanAsync(StaffAnnualPayPlanCreateDto input);

    Task<string> UpdateAnnualPayPlanAsync(StaffAnnualPayPlanUpdateDto input);

    /// <summary>
    /// Computes the amount from the current pay-unit amounts without writing anything.
    /// </summary>
    Task<decimal> GetEstimatedAnnualPayAmountAsync(StaffAnnualPayPlanCreateDto input);
}

public class StaffPayStructureDto : EntityDto<Guid>
{
    public int Year { get; set; }

    public int Months { get; set; }

    /// <summary>
    /// Months times the structure's pay-unit total as it stood at the plan's last create or update.
    /// </summary>
    public decimal AnnualAmount { get; set; }

    public Guid StaffId { get; set; }

    public Guid PayStructureId { get; set; }
}

public class StaffPayStructureCreateDto
{
    public int Year { get; set; }

    public int Months { get; set; }

    public decimal AnnualAmount { get; set; }

    public Guid StaffId { get; set; }

    public Guid PayStructureId { get; set; }
}

public class StaffPayStructureUpdateDto : StaffPayStructureCreateDto;

public class GetStaffPayStructuresInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? StaffId { get; set; }

    public Guid? PayStructureId { get; set; }
}

public class StaffPayStructureWithNavigationPropertiesDto
{
    public StaffPayStructureDto StaffPayStructure { get; set; }

    public StaffDto Staff { get; set; }

    public PayStructureDto PayStructure { get; set; }
}

public class StaffPayStructureSummaryDto
{
    public decimal TotalAmount { get; set; }
}

public class StaffAnnualPayPlanCreateDto
{
    public Guid StaffId { get; set; }

    public Guid PayStructureId { get; set; }

    public int Year { get; set; }

    public int Months { get; set; }
}

public class StaffAnnualPayPlanUpdateDto : StaffAnnualPayPlanCreateDto
{
    /// <summary>
    /// Id of the plan to overwrite; an unknown Id throws EntityNotFoundException.
    /// </summary>
    public Guid Id { get; set; }
}
