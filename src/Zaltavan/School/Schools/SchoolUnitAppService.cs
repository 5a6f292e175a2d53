/*
 * School unit service built wholly from the generic base, with the plain DTO as the list item.
 */
using System;

namespace Zaltavan.School.Schools;

public class SchoolUnitAppService(IServiceProvider services)
    : SchoolAppService<SchoolUnit, SchoolUnitDto, SchoolUnitDto, GetSchoolUnitsInput, SchoolUnitCreateDto, SchoolUnitUpdateDto>(services), ISchoolUnitAppService
{
}
