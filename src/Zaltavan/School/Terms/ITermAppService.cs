/*
 * Contract and DTOs for terms, which hold a name, an integer Duration and an optional measure unit
 * key. The service adds a detail view that carries the unit record and a lookup of units, and
 * create and update share one shape.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Terms;

public interface ITermAppService : ISchoolCrudAppService<TermDto, TermWithNavigationPropertiesDto, GetTermsInput, TermCreateDto, TermUpdateDto>
{
    Task<TermWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetTermMeasureUnitLookupAsync(LookupRequestDto input);
}

public class TermDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public int Duration { get; set; }

    public Guid? TermMeasureUnitId { get; set; }
}

public class TermCreateDto
{
    [Required]
    public string Name { get; set; }

    /// <summary>
    /// No range check applies, so zero or negative durations pass validation.
    /// </summary>
    public int Duration { get; set; }

    public Guid? TermMeasureUnitId { get; set; }
}

public class TermUpdateDto : TermCreateDto;

public class GetTermsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? TermMeasureUnitId { get; set; }
}

public class TermWithNavigationPropertiesDto
{
    public TermDto Term { get; set; }

    public TermMeasureUnitDto TermMeasureUnit { get; set; }
}
