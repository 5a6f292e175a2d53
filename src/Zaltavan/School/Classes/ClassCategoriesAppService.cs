/*
 * All class-category operations come from the generic base with flat DTOs.
 */
using System;

namespace Zaltavan.School.Classes;

public class ClassCategoriesAppService(IServiceProvider services)
    : SchoolAppService<ClassCategory, ClassCategoryDto, ClassCategoryDto, GetClassCategoriesInput, ClassCategoryCreateDto, ClassCategoryUpdateDto>(services), IClassCategoriesAppService
{
}
