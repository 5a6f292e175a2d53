/*
 * History service with no code of its own; the generic base supplies all its CRUD behaviour.
 */
using System;

namespace Zaltavan.School.Students;

public class StudentClassHistoryAppService(IServiceProvider services)
    : SchoolAppService<StudentClassHistory, StudentClassHistoryDto, StudentClassHistoryDto, GetStudentClassHistoriesInput, StudentClassHistoryCreateDto, StudentClassHistoryUpdateDto>(services), IStudentClassHistoryAppService
{
}
