/*
 * Contract and DTOs for placing a student in a class: one DTO serves as both list item and
 * detailed result, create and update share the pair of ids, and listing filters by free text and
 * an optional student or class id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Students;

public interface IStudentClassAppService : ISchoolCrudAppService<StudentClassDto, StudentClassDto, GetStudentClassesInput, StudentClassCreateDto, StudentClassUpdateDto>
{
}

public class StudentClassDto : EntityDto<Guid>
{
    public Guid StudentId { get; set; }

    public Guid ClassId { get; set; }
}

public class StudentClassCreateDto
{
    public Guid StudentId { get; set; }

    public Guid ClassId { get; set; }
}

public class StudentClassUpdateDto : StudentClassCreateDto;

public class GetStudentClassesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? StudentId { get; set; }

    public Guid? ClassId { get; set; }
}
