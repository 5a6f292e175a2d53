/*
 * Leave-school CRUD comes from the generic base, with lookups for students and users and one extra
 * operation: the certificate, which loads a record, formats plain text from it and stores it as a
 * temporary file.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Students;
using Zaltavan.School.Users;

namespace Zaltavan.School.Approvals;

public class LeaveSchoolsAppService(IServiceProvider services)
    : SchoolAppService<LeaveSchool, LeaveSchoolDto, LeaveSchoolWithNavigationPropertiesDto, GetLeaveSchoolsInput, LeaveSchoolCreateDto, LeaveSchoolUpdateDto>(services), ILeaveSchoolsAppService
{
    public Task<PagedResultDto<LookupDto<Guid>>> GetStudentLookupAsync(LookupRequestDto input) => LookupAsync<Student, Guid>(input);

    public Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input) => LookupAsync<AppUser, Guid>(input);

    /// <summary>A text certificate naming the student, the date and the reason, kept as a temp file.</summary>
    public async Task<FileDto> GetCertificateAsync(GetCertificateInput input)
    {
        var leaveSchool = await FindAsync<LeaveSchool>(input.LeaveSchoolId);
        // Reads leaveSchool.Student, which relies on that navigation being loaded; the context
        // marks every navigation eager-loaded. The date prints as year-month-day with padded month
        // and day.
        var text = $"Certificate of leaving school\nStudent: {leaveSchool.Student.Name}\nDate: {leaveSchool.LeaveDate:yyyy-MM-dd}\nReason: {leaveSchool.Reason}\n";
        return await SaveTempFileAsync(Encoding.UTF8.GetBytes(text), $"Certificate-{leaveSchool.Student.Name}.txt", "text/plain");
    }
}
