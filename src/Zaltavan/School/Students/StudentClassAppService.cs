using System;

namespace Zaltavan.School.Students;

public class StudentClassAppService(IServiceProvider services)
    : SchoolAppService<StudentClass, StudentClassDto, StudentClassDto, GetStudentClassesInput, StudentClassCreateDto, StudentClassUpdateDto>(services), IStudentClassAppService
{
}
