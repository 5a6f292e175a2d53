/*
 * Declares the salary service contract and its DTOs. It offers the shared CRUD, lookups over staff
 * and pay structures, and a summary that takes the same filter input as the list and returns a
 * single TotalAmount. A salary row carries a name, year, month and amount with optional staff and
 * pay structure links, and create and update share that shape.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Staffs;

namespace Zaltavan.School.Salaries;

public interface ISalaryAppService : ISchoolCrudAppService<SalaryDto, SalaryWithNavigationPropertiesDto, GetSalariesInput, SalaryCreateDto, SalaryUpdateDto>
{
    Task<SalaryWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetStaffLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetPayStructureLookupAsync(LookupRequestDto input);

    Task<SalarySummaryDto> GetSummaryAsync(GetSalariesInput input);
}

public class SalaryDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public int Year { get; set; }

    public int Month { get; set; }

    public decimal Amount { get; set; }

    public Guid? StaffId { get; set; }

    public Guid? PayStructureId { get; set; }
}

public class SalaryCreateDto
{
    [Required]
    public string Name { get; set; }

    /// <summary>
    /// Year and Month are plain ints with no range attribute, so a month of 0 or 13 still passes
    /// validation.
    /// </summary>
    public int Year { get; set; }

    public int Month { get; set; }

    public decimal Amount { get; set; }

    public Guid? StaffId { get; set; }

    public Guid? PayStructureId { get; set; }
}

public class SalaryUpdateDto : SalaryCreateDto;

public class GetSalariesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? StaffId { get; set; }

    public Guid? PayStructureId { get; set; }
}

public class SalaryWithNavigationPropertiesDto
{
    public SalaryDto Salary { get; set; }

    public StaffDto Staff { get; set; }

    public PayStructureDto PayStructure { get; set; }
}

public class SalarySummaryDto
{
    public decimal TotalAmount { get; set; }
}
