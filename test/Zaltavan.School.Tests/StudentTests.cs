/*
 * Integration tests drive the school HTTP API end to end through the SchoolApi helper. Each test
 * makes its own SchoolApi in a using declaration and seeds rows with Create or Insert. It then
 * reads them back through list, lookup, navigation and export routes and asserts on the returned
 * JSON. Create hands back an id string that later routes and assertions reuse, so seeding must
 * happen before any read that uses it. Exports are checked by pulling one named column out of the
 * file bytes with SchoolApi.Column.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;
using Zaltavan.School.Users;

namespace Zaltavan.School.Tests;

public class StudentTests
{
    [Fact]
    public async Task Students_are_listed_with_every_navigation_and_found_by_user()
    {
        // The using declaration disposes the helper when the test method returns.
        using var api = new SchoolApi();
        // The app user is inserted through the helper, not through an API route; its id becomes
        // appUserId and the key of the by-user route.
        var user = await api.Insert(new AppUser { UserName = "lily", Name = "Lily" });
        // Writing ids.termId inside the anonymous initializers below gives each property the same
        // name, so the student body gets appUserId, termId and the rest.
        var ids = new
        {
            appUserId = user,
            termId = await api.Create("terms", new { name = "Autumn" }),
            gradeId = await api.Create("grades", new { name = "Grade 7" }),
            classId = await api.Create("classes", new { name = "7A" }),
            contactWayId = await api.Create("contact-ways", new { name = "Phone" }),
            schoolUnitId = await api.Create("school-units", new { name = "Main" }),
            roomId = await api.Create("rooms", new { name = "R7" })
        };
        var student = await api.Create("students", new { name = "Lily", phoneNumber = "555", ids.appUserId, ids.termId, ids.gradeId, ids.classId, ids.contactWayId, ids.schoolUnitId, ids.roomId });
        // Tom has no links, so the ClassId filter must still return only Lily, and each lookup
        // below has just one seeded entity to return.
        await api.Create("students", new { name = "Tom" });

        // Single fails unless exactly one item matches; list items carry their navigation objects
        // at top level, beside a nested student object.
        var item = (await api.Get($"students?ClassId={ids.classId}")).GetProperty("items").EnumerateArray().Single();
        var nav = await api.Get($"students/with-navigation-properties/{student}");
        // The same six navigation names are checked on both the list item and the single
        // navigation result.
        foreach (var (name, value) in new[] { ("term", "Autumn"), ("grade", "Grade 7"), ("class", "7A"), ("contactWay", "Phone"), ("schoolUnit", "Main"), ("room", "R7") })
        {
            Assert.Equal(value, item.GetProperty(name).GetProperty("name").GetString());
            Assert.Equal(value, nav.GetProperty(name).GetProperty("name").GetString());
        }
        Assert.Equal("lily", item.GetProperty("appUser").GetProperty("userName").GetString());
        foreach (var (lookup, id) in new[] { ("app-user", user), ("term", ids.termId), ("grade", ids.gradeId), ("class", ids.classId), ("contact-way", ids.contactWayId), ("school-unit", ids.schoolUnitId), ("room", ids.roomId) })
        {
            // The route is built as students/{lookup}-lookup, so "term" gives
            // students/term-lookup; each must list exactly the one entity seeded for it.
            Assert.Equal(id, (await api.Get($"students/{lookup}-lookup?Filter=")).GetProperty("items").EnumerateArray().Single().GetProperty("id").GetString());
        }
        Assert.Equal(student, (await api.Get($"students/by-user/{user}")).GetProperty("id").GetString());
        // "To" matches Tom but not Lily, so Tom is the first item.
        Assert.Equal("Tom", (await api.Get("students?FilterText=To")).GetProperty("items")[0].GetProperty("student").GetProperty("name").GetString());
    }

    [Fact]
    public async Task Serial_numbers_run_on_within_the_year()
    {
        using var api = new SchoolApi();
        var first = await api.Create("students", new { name = "First" });
        var second = await api.Create("students", new { name = "Second" });
        // The expected serial is the current year followed by a four-digit counter: 0001 for the
        // first call, 0002 for the second.
        var year = DateTime.Now.Year;
        // The PUT sends no body, and the reply is read as raw text, so the serial is compared as a
        // plain string.
        async Task<string> Generate(string id) =>
            await (await api.Client.PutAsync($"api/school/students/generate-serial-number/{id}", null)).Content.ReadAsStringAsync();

        Assert.Equal($"{year}0001", await Generate(first));
        Assert.Equal($"{year}0002", await Generate(second));
        // Reading the student back shows the serial was stored, not only returned.
        Assert.Equal($"{year}0002", (await api.Get($"students/{second}")).GetProperty("serialNumber").GetString());
    }

    [Fact]
    public async Task Placements_in_classes_and_their_history_are_kept()
    {
        using var api = new SchoolApi();
        var student = await api.Create("students", new { name = "Sam" });
        var math = await api.Create("classes", new { name = "Math" });
        var art = await api.Create("classes", new { name = "Art" });
        var placement = await api.Create("student-classes", new { studentId = student, classId = math });
        // Placing the same student in the same class again is refused with Forbidden.
        await api.Post("student-classes", new { studentId = student, classId = math }, HttpStatusCode.Forbidden);
        var other = await api.Create("student-classes", new { studentId = student, classId = art });
        // Moving the Art placement onto Math would duplicate the pair, so it is refused, while the
        // next update keeps the Math row's own pair and succeeds.
        await api.Put($"student-classes/{other}", new { studentId = student, classId = math }, HttpStatusCode.Forbidden);
        await api.Put($"student-classes/{placement}", new { studentId = student, classId = math });
        // After this delete only the Math placement is left, which the checks below rely on.
        await api.Delete($"student-classes/{other}");
        await api.Create("student-class-histories", new { studentId = student, classId = art, startDate = "2025-09-01", endDate = "2026-06-30" });
        // This history has no end date, unlike the Art one.
        await api.Create("student-class-histories", new { studentId = student, classId = math, startDate = "2026-09-01" });

        Assert.Equal(placement, (await api.Get($"students/student-class/{student}/{math}")).GetProperty("id").GetString());
        await api.Get($"students/student-class/{student}/{art}", HttpStatusCode.NotFound);
        Assert.True((await api.Get($"students/is-in-class/{student}/{math}")).GetBoolean());
        Assert.False((await api.Get($"students/is-in-class/{student}/{art}")).GetBoolean());
        Assert.Equal(1, (await api.Get($"student-classes?StudentId={student}")).GetProperty("totalCount").GetInt32());
        var history = (await api.Get($"student-class-histories?ClassId={art}")).GetProperty("items").EnumerateArray().Single();
        // StartsWith lets the stored end date come back with a time part.
        Assert.StartsWith("2026-06-30", history.GetProperty("endDate").GetString());
    }

    [Fact]
    public async Task Students_and_their_contact_people_are_exported_as_filtered()
    {
        using var api = new SchoolApi();
        var ann = await api.Create("students", new { name = "Ann" });
        var bob = await api.Create("students", new { name = "Bob" });
        await api.Create("contact-persons", new { name = "Ann's mother", relationship = "Mother", studentId = ann });
        await api.Create("contact-persons", new { name = "Bob's father", relationship = "Father", studentId = bob });

        // FilterText narrows exports the same way it narrows lists.
        Assert.Equal(["Ann"], await Names(api, "students/students-to-excel?FilterText=Ann"));
        Assert.Equal(["Ann's mother"], await Names(api, "students/student-contact-people-to-excel?FilterText=Ann"));
        Assert.Equal(["Bob's father"], await Names(api, $"contact-persons/export-to-excel?StudentId={bob}"));
        var nav = (await api.Get($"contact-persons?StudentId={ann}")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal("Ann", nav.GetProperty("student").GetProperty("name").GetString());
        // A partial name "Bo" is enough for the student lookup to find Bob.
        Assert.Equal(bob, (await api.Get("contact-persons/student-lookup?Filter=Bo")).GetProperty("items")[0].GetProperty("id").GetString());
    }

    [Fact]
    public async Task Attachments_are_created_for_a_student_and_exported_with_a_download_token()
    {
        using var api = new SchoolApi();
        var student = await api.Create("students", new { name = "Eve" });
        var created = await api.Post("students/create-attachments", new { entityId = student, attachments = new[] { new { fileName = "photo.png", url = "/files/1" }, new { fileName = "report.pdf", url = "/files/2" } } });
        // Comparing a tuple checks the entity type and id of each attachment in one assertion.
        Assert.All(created.EnumerateArray(), a => Assert.Equal(("Student", student), (a.GetProperty("entityType").GetString(), a.GetProperty("entityId").GetString())));
        Assert.Equal(2, (await api.Get("attachments?FilterText=Student")).GetProperty("totalCount").GetInt32());

        var token = (await api.Get("attachments/download-token")).GetProperty("token").GetString();
        // The raw client is used because this route returns file bytes, not JSON.
        var response = await api.Client.GetAsync($"api/school/attachments/as-excel-file?DownloadToken={token}&FilterText=report");
        Assert.Equal(["report.pdf"], SchoolApi.Column(await response.Content.ReadAsByteArrayAsync(), "FileName"));
        // A wrong token and a missing token are both refused with Forbidden.
        await api.Get("attachments/as-excel-file?DownloadToken=wrong", HttpStatusCode.Forbidden);
        await api.Get("attachments/as-excel-file", HttpStatusCode.Forbidden);
    }

    /// <summary>
    /// Fetches the export route's response, passes it to Download for the file bytes, and returns
    /// that file's Name column.
    /// </summary>
    private static async Task<string[]> Names(SchoolApi api, string export)
    {
        return SchoolApi.Column(await api.Download(await api.Get(export)), "Name");
    }
}
