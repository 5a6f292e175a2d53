/*
 * Contract and DTOs for term measure units, which hold only a required name; one DTO serves as
 * list item and detailed result, and listing filters by free text with paging and sorting.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Terms;

public interface ITermMeasureUnitAppService : ISchoolCrudAppService<TermMeasureUnitDto, TermMeasureUnitDto, GetTermMeasureUnitsInput, TermMeasureUnitCreateDto, TermMeasureUnitUpdateDto>
{
}

public class TermMeasureUnitDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class TermMeasureUnitCreateDto
{
    [Required]
    public string Name { get; set; }
}

public class TermMeasureUnitUpdateDto : TermMeasureUnitCreateDto;

public class GetTermMeasureUnitsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
