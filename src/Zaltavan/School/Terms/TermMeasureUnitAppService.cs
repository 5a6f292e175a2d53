/*
 * Measure unit service with no code of its own; the generic base does all CRUD.
 */
using System;

namespace Zaltavan.School.Terms;

public class TermMeasureUnitAppService(IServiceProvider services)
    : SchoolAppService<TermMeasureUnit, TermMeasureUnitDto, TermMeasureUnitDto, GetTermMeasureUnitsInput, TermMeasureUnitCreateDto, TermMeasureUnitUpdateDto>(services), ITermMeasureUnitAppService
{
}
