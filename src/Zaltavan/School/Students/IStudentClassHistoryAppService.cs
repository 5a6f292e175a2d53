/*
 * Contract and DTOs for spans of a student's time in a class, each with a start date and an
 * optional end date; one DTO serves as list item and detailed result, and create and update share
 * one shape.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Students;

public interface IStudentClassHistoryAppService : ISchoolCrudAppService<StudentClassHistoryDto, StudentClassHistoryDto, GetStudentClassHistoriesInput, StudentClassHistoryCreateDto, StudentClassHistoryUpdateDto>
{
}

public class StudentClassHistoryDto : EntityDto<Guid>
{
    public Guid StudentId { get; set; }

    public Guid ClassId { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime? EndDate { get; set; }
}

public class StudentClassHistoryCreateDto
{
    public Guid StudentId { get; set; }

    public Guid ClassId { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime? EndDate { get; set; }
}

public class StudentClassHistoryUpdateDto : StudentClassHistoryCreateDto;

/// <summary>
/// Dates cannot be filtered here, only text and the student or class id.
/// </summary>
public class GetStudentClassHistoriesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? StudentId { get; set; }

    public Guid? ClassId { get; set; }
}
