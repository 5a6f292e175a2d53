/*
 * Declares the grade service contract and its DTOs. Besides CRUD it looks up a tenant's current
 * grade. TenantId appears in none of the DTOs, so clients never read or set it through these
 * types.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Grades;

public interface IGradeAppService : ISchoolCrudAppService<GradeDto, GradeDto, GetGradesInput, GradeCreateDto, GradeUpdateDto>
{
    /// <summary>
    /// Resolves to null when no grade for the tenant covers today.
    /// </summary>
    Task<GradeDto> GetOnGoingGradeAsync(Guid? tenantId);
}

public class GradeDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime EndDate { get; set; }
}

public class GradeCreateDto
{
    [Required]
    public string Name { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime EndDate { get; set; }
}

public class GradeUpdateDto : GradeCreateDto;

public class GetGradesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
