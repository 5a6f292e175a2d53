/*
 * Pay unit category service built wholly from the generic base; list items use the plain DTO
 * because a category has no navigations.
 */
using System;

namespace Zaltavan.School.Salaries;

public class PayUnitCategoryAppService(IServiceProvider services)
    : SchoolAppService<PayUnitCategory, PayUnitCategoryDto, PayUnitCategoryDto, GetPayUnitCategoriesInput, PayUnitCategoryCreateDto, PayUnitCategoryUpdateDto>(services), IPayUnitCategoryAppService
{
}
