/*
 * All class-staff link operations come from the generic base with flat DTOs.
 */
using System;

namespace Zaltavan.School.Classes;

public class ClassStaffAppService(IServiceProvider services)
    : SchoolAppService<ClassStaff, ClassStaffDto, ClassStaffDto, GetClassStaffsInput, ClassStaffCreateDto, ClassStaffUpdateDto>(services), IClassStaffAppService
{
}
