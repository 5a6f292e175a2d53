/*
 * Adds leave operations on top of the generic CRUD base; each reads or writes Db.Leaves and
 * Db.LeaveChanges directly, maps results to LeaveDto with Mapster and commits with
 * SaveChangesAsync, and reporting back ends a leave's active state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Students;
using Zaltavan.School.Users;

namespace Zaltavan.School.Approvals;

public class LeavesAppService(IServiceProvider services)
    : SchoolAppService<Leave, LeaveDto, LeaveWithNavigationPropertiesDto, GetLeavesInput, LeaveCreateDto, LeaveUpdateDto>(services), ILeavesAppService
{
    public Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input) => LookupAsync<AppUser, Guid>(input);

    /// <summary>The latest leave of the student's user that has started and is not reported back.</summary>
    public async Task<LeaveDto> GetStudentActiveLeaveAsync(Guid studentId)
    {
        var student = await FindAsync<Student>(studentId);
        var now = DateTime.Now;
        // EndTime is not in the filter, so a leave past its end that nobody reported back still
        // counts; with several, the latest start wins, and none gives null.
        var leave = await Db.Leaves.Where(l => l.AppUserId == student.AppUserId && l.StartTime <= now && l.ReportBackTime == null)
            .OrderByDescending(l => l.StartTime).FirstOrDefaultAsync();
        return leave?.Adapt<LeaveDto>();
    }

    public async Task<int> BulkCreateAsync(LeaveBulkCreateDto input)
    {
        // Each id yields its own leave with the shared times and reason, and duplicate ids give
        // duplicate rows; three ids make three rows and return 3.
        Db.Leaves.AddRange(input.AppUserIds.Select(id => new Leave
            { AppUserId = id, StartTime = input.StartTime, EndTime = input.EndTime, Reason = input.Reason }));
        await Db.SaveChangesAsync();
        return input.AppUserIds.Count;
    }

    /// <summary>Moves the end of the leave later and records the change.</summary>
    public async Task<LeaveDto> ExtendAsync(Guid id, LeaveUpdateDto input)
    {
        var leave = await FindAsync<Leave>(id);
        if (input.EndTime <= leave.EndTime)
        {
            throw new UserFriendlyException("An extension must end after the current end time.");
        }
        // Built before EndTime is overwritten so OriginalEndTime keeps the old value; both changes
        // commit in one save, so ending at 18:00 extended to 20:00 logs 18:00 to 20:00.
        Db.LeaveChanges.Add(new LeaveChange { LeaveId = id, OriginalEndTime = leave.EndTime, NewEndTime = input.EndTime });
        leave.EndTime = input.EndTime;
        await Db.SaveChangesAsync();
        return leave.Adapt<LeaveDto>();
    }

    public async Task ReportBackAfterLeaveAsync(Guid id)
    {
        (await FindAsync<Leave>(id)).ReportBackTime = DateTime.Now;
        await Db.SaveChangesAsync();
    }
}
