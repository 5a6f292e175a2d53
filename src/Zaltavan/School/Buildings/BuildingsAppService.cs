/*
 * All building operations come from the generic SchoolAppService base with flat DTOs.
 */
using System;

namespace Zaltavan.School.Buildings;

public class BuildingsAppService(IServiceProvider services)
    : SchoolAppService<Building, BuildingDto, BuildingDto, GetBuildingsInput, BuildingCreateDto, BuildingUpdateDto>(services), IBuildingsAppService
{
}
