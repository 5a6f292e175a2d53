/*
 * End-to-end tests that drive the school HTTP routes through SchoolApi with JSON bodies and read
 * the camelCase answers, inserting users straight into storage first. They cover approvers and
 * their records, leaves from bulk creation through extension, change history and report-back, the
 * empty active-leave answer, and the leave-school certificate; ids are compared as the strings the
 * calls return.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;
using Zaltavan.School.Users;

namespace Zaltavan.School.Tests;

public class ApprovalTests
{
    [Fact]
    public async Task Approvers_and_their_records_are_listed_with_navigations()
    {
        // Each test opens and disposes its own SchoolApi; the count and Single checks assume no
        // rows from other tests.
        using var api = new SchoolApi();
        var user = await api.Insert(new AppUser { UserName = "head", Name = "Head" });
        var approver = await api.Create("approvers", new { name = "Head teacher", appUserId = user });
        await api.Create("approval-records", new { remark = "Fine", isApproved = true, approverId = approver });
        await api.Create("approval-records", new { remark = "No", isApproved = false, approverId = approver });

        Assert.Equal("head", (await api.Get($"approvers/with-navigation-properties/{approver}")).GetProperty("appUser").GetProperty("userName").GetString());
        Assert.Equal(user, (await api.Get("approvers/app-user-lookup?Filter=hea")).GetProperty("items")[0].GetProperty("id").GetString());
        // Only the remark Fine contains Fin, so Single fails unless the text filter leaves out the
        // No record; items come wrapped as approvalRecord plus approver.
        var record = (await api.Get("approval-records?FilterText=Fin")).GetProperty("items").EnumerateArray().Single();
        Assert.True(record.GetProperty("approvalRecord").GetProperty("isApproved").GetBoolean());
        Assert.Equal("Head teacher", record.GetProperty("approver").GetProperty("name").GetString());
        Assert.Equal(approver, (await api.Get("approval-records/approver-lookup")).GetProperty("items")[0].GetProperty("id").GetString());
    }

    [Fact]
    public async Task Leaves_are_created_in_bulk_extended_and_reported_back()
    {
        using var api = new SchoolApi();
        var user = await api.Insert(new AppUser { UserName = "kid", Name = "Kid" });
        var other = await api.Insert(new AppUser { UserName = "other", Name = "Other" });
        var student = await api.Create("students", new { name = "Kid", appUserId = user });
        // Relative to now, Flu runs from a day ago to a day ahead, Trip from 23 hours ago to two
        // days ahead, and Future from four to five days ahead.
        var start = DateTime.Now.AddDays(-1);
        Assert.Equal(2, (await api.Post("leaves/bulk-create", new { appUserIds = new[] { user, other }, startTime = start, endTime = start.AddDays(2), reason = "Flu" })).GetInt32());
        var later = await api.Create("leaves", new { reason = "Trip", startTime = start.AddHours(1), endTime = start.AddDays(3), appUserId = user });
        await api.Create("leaves", new { reason = "Future", startTime = start.AddDays(5), endTime = start.AddDays(6), appUserId = user });

        // Flu and Trip both cover now and Future has not begun, so expecting Trip means that of
        // overlapping leaves the later one is reported.
        Assert.Equal(later, (await api.Get($"leaves/student-active-leave/{student}")).GetProperty("id").GetString());
        var extended = await api.Put($"leaves/extend/{later}", new { reason = "Trip", startTime = start, endTime = start.AddDays(4), appUserId = user });
        Assert.Equal(start.AddDays(4), extended.GetProperty("endTime").GetDateTime());
        // An end earlier than the current one must be refused with 403.
        await api.Put($"leaves/extend/{later}", new { reason = "Trip", startTime = start, endTime = start.AddDays(1), appUserId = user }, HttpStatusCode.Forbidden);
        // Single needs exactly one change row, so the refused attempt must leave none;
        // originalEndTime holds Trip's end from before the extension, two days ahead.
        var change = (await api.Get($"leave-changes?LeaveId={later}")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal(start.AddDays(3), change.GetProperty("leaveChange").GetProperty("originalEndTime").GetDateTime());
        Assert.Equal("Trip", change.GetProperty("leave").GetProperty("reason").GetString());

        await api.Get($"leaves/report-back-after-leave/{later}", HttpStatusCode.MethodNotAllowed);
        await api.Post($"leaves/report-back-after-leave/{later}", null);
        // With Trip reported back, Flu becomes the active leave, so reported-back leaves drop out
        // of the check.
        Assert.Equal("Flu", (await api.Get($"leaves/student-active-leave/{student}")).GetProperty("reason").GetString());
        Assert.NotEqual(JsonValueKind.Null, (await api.Get($"leaves/{later}")).GetProperty("reportBackTime").ValueKind);
        Assert.Equal("kid", (await api.Get($"leaves/with-navigation-properties/{later}")).GetProperty("appUser").GetProperty("userName").GetString());
        Assert.Equal(2, (await api.Get("leaves/app-user-lookup")).GetProperty("totalCount").GetInt32());
        Assert.Equal(later, (await api.Get("leave-changes/leave-lookup?Filter=Tri")).GetProperty("items")[0].GetProperty("id").GetString());
    }

    [Fact]
    public async Task A_student_without_an_active_leave_gets_an_empty_answer()
    {
        using var api = new SchoolApi();
        var user = await api.Insert(new AppUser { UserName = "calm", Name = "Calm" });
        var student = await api.Create("students", new { name = "Calm", appUserId = user });
        // This leave ended two days ago and is then reported back, so either rule alone keeps it
        // out of the active check.
        var leave = await api.Create("leaves", new { reason = "Done", startTime = DateTime.Now.AddDays(-3), endTime = DateTime.Now.AddDays(-2), appUserId = user });
        await api.Post($"leaves/report-back-after-leave/{leave}", null);

        // ASP.NET Core answers a null object result with 204 No Content, which is how an existing
        // student with no active leave comes back.
        await api.Get($"leaves/student-active-leave/{student}", HttpStatusCode.NoContent);
        // An unknown student must answer 404, so the route tells a missing student from one
        // without a leave.
        await api.Get($"leaves/student-active-leave/{Guid.NewGuid()}", HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Leaving_school_gives_a_certificate()
    {
        using var api = new SchoolApi();
        var user = await api.Insert(new AppUser { UserName = "clerk", Name = "Clerk" });
        var student = await api.Create("students", new { name = "Mia" });
        var leaveSchool = await api.Create("leave-schools", new { reason = "Moving abroad", leaveDate = "2026-07-01", studentId = student, appUserId = user });

        var nav = await api.Get($"leave-schools/with-navigation-properties/{leaveSchool}");
        Assert.Equal("Mia", nav.GetProperty("student").GetProperty("name").GetString());
        Assert.Equal("clerk", nav.GetProperty("appUser").GetProperty("userName").GetString());
        Assert.Equal(student, (await api.Get("leave-schools/student-lookup?Filter=Mi")).GetProperty("items")[0].GetProperty("id").GetString());
        Assert.Equal(user, (await api.Get("leave-schools/app-user-lookup?Filter=cle")).GetProperty("items")[0].GetProperty("id").GetString());
        // The FileDto from the certificate route goes to the download-file-with-bytes route and
        // the bytes are read as UTF-8, so name, date and reason must appear as plain text in the
        // file.
        var text = Encoding.UTF8.GetString(await api.Download(await api.Get($"leave-schools/certificate?LeaveSchoolId={leaveSchool}"), "download-file-with-bytes"));
        Assert.Contains("Mia", text);
        Assert.Contains("2026-07-01", text);
        Assert.Contains("Moving abroad", text);
    }
}
