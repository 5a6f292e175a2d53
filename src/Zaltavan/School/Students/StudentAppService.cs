/*
 * Student service on the generic school base: lookups hand their entity and key type to the shared
 * LookupAsync, and other calls query the Db context directly. The contact-person export reuses the
 * base filter as a subquery of student ids and keeps the sheet via SaveTempFileAsync, returning
 * only a download token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;
using Zaltavan.School.Attachments;
using Zaltavan.School.Classes;
using Zaltavan.School.Contacts;
using Zaltavan.School.Grades;
using Zaltavan.School.Rooms;
using Zaltavan.School.Schools;
using Zaltavan.School.Shared;
using Zaltavan.School.Terms;
using Zaltavan.School.Users;

namespace Zaltavan.School.Students;

public class StudentAppService(IServiceProvider services)
    : SchoolAppService<Student, StudentDto, StudentWithNavigationPropertiesDto, GetStudentsInput, StudentCreateDto, StudentUpdateDto>(services), IStudentAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input) => LookupAsync<AppUser, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetTermLookupAsync(LookupRequestDto input) => LookupAsync<Term, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetGradeLookupAsync(LookupRequestDto input) => LookupAsync<Grade, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetClassLookupAsync(LookupRequestDto input) => LookupAsync<Class, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetContactWayLookupAsync(LookupRequestDto input) => LookupAsync<ContactWay, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetSchoolUnitLookupAsync(LookupRequestDto input) => LookupAsync<SchoolUnit, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid>>> GetRoomLookupAsync(LookupRequestDto input) => LookupAsync<Room, Guid>(input);

    public async Task<FileDto> GetContactPersonListToExcelAsync(GetStudentsInput input)
    {
        // Left as a query of nullable ids so that it matches the type of StudentId in the next
        // line, and EF Core turns the Contains into a subquery rather than loading students into
        // memory.
        var studentIds = CreateFilteredQuery(input).Select(s => (Guid?)s.Id);
        var people = await Db.ContactPersons.Where(p => studentIds.Contains(p.StudentId)).ToListAsync();
        return await SaveTempFileAsync(ToExcel(people.Adapt<List<ContactPersonDto>>()), "StudentContactPeople.xlsx", ExcelFileType);
    }

    public async Task<StudentDto> GetByUserAsync(Guid id)
    {
        return (await Db.Students.FirstOrDefaultAsync(s => s.AppUserId == id))?.Adapt<StudentDto>();
    }

    /// <summary>The year followed by a four-digit sequence within that year.</summary>
    public async Task<string> GenerateSerialNumberAsync(Guid id)
    {
        var student = await FindAsync<Student>(id);
        // Uses local server time, so the year rolls over at local midnight.
        var year = DateTime.Now.Year.ToString();
        // Only eight-character numbers that start with this year count, so numbers of other
        // lengths or years are never parsed below.
        var numbers = await Db.Students.Where(s => s.SerialNumber.StartsWith(year) && s.SerialNumber.Length == 8).Select(s => s.SerialNumber).ToListAsync();
        // Example: if this year's numbers end in 0007 and 0012, the highest suffix 12 plus one
        // gives 0013 after the year; with none, DefaultIfEmpty yields 0 and the first suffix is
        // 0001.
        student.SerialNumber = year + (numbers.Select(n => int.Parse(n[4..])).DefaultIfEmpty().Max() + 1).ToString("D4");
        await Db.SaveChangesAsync();
        return student.SerialNumber;
    }

    public async Task<StudentClassDto> GetStudentClassAsync(Guid studentId, Guid classId)
    {
        // A missing placement throws with the key written as student id and class id joined by a
        // slash, which the MVC filter answers with 404.
        var placement = await Db.StudentClasses.FirstOrDefaultAsync(c => c.StudentId == studentId && c.ClassId == classId)
                        ?? throw new EntityNotFoundException(typeof(StudentClass), $"{studentId}/{classId}");
        return placement.Adapt<StudentClassDto>();
    }

    public Task<bool> IsInClassAsync(Guid studentId, Guid classId)
    {
        // Same match as GetStudentClassAsync, answering false where that method throws.
        return Db.StudentClasses.AnyAsync(c => c.StudentId == studentId && c.ClassId == classId);
    }

    public Task<List<AttachmentDto>> CreateAttachmentsAsync(AttachmentCreateBulkDto input) => CreateAttachmentsAsync(input, "Student");
}
