/*
 * Declares the building CRUD contract with no extra members; the flat BuildingDto also serves as
 * the navigation DTO, and Name is required on create and update.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Buildings;

public interface IBuildingsAppService : ISchoolCrudAppService<BuildingDto, BuildingDto, GetBuildingsInput, BuildingCreateDto, BuildingUpdateDto>
{
}

public class BuildingDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class BuildingCreateDto
{
    [Required]
    public string Name { get; set; }
}

public class BuildingUpdateDto : BuildingCreateDto;

public class GetBuildingsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
