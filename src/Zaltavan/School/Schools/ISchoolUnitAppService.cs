/*
 * Contracts for school units: the service interface over the shared CRUD shape, the DTO, create
 * and update inputs that require Name, and the list input whose FilterText is matched against the
 * unit's string properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Schools;

public interface ISchoolUnitAppService : ISchoolCrudAppService<SchoolUnitDto, SchoolUnitDto, GetSchoolUnitsInput, SchoolUnitCreateDto, SchoolUnitUpdateDto>
{
}

public class SchoolUnitDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class SchoolUnitCreateDto
{
    [Required]
    public string Name { get; set; }
}

public class SchoolUnitUpdateDto : SchoolUnitCreateDto;

public class GetSchoolUnitsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
