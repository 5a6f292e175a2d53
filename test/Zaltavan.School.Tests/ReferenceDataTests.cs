/*
 * Checks reference data around the school: terms and their measure units, classes and their
 * categories, and the class-to-staff links. It also checks the on-going grade for the default case
 * and for a given tenant, and tags grouped by entity type. Grades with a tenant and tags go
 * straight into the database; everything else is created over HTTP.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;
using Zaltavan.School.Grades;
using Zaltavan.School.Tags;

namespace Zaltavan.School.Tests;

public class ReferenceDataTests
{
    [Fact]
    public async Task Terms_are_listed_with_their_measure_unit()
    {
        using var api = new SchoolApi();
        var month = await api.Create("term-measure-units", new { name = "Month" });
        await api.Create("term-measure-units", new { name = "Week" });
        var term = await api.Create("terms", new { name = "Spring", duration = 4, termMeasureUnitId = month });
        // A term with no unit, which the TermMeasureUnitId filter must drop.
        await api.Create("terms", new { name = "Summer", duration = 2 });

        var item = (await api.Get($"terms?TermMeasureUnitId={month}")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal(4, item.GetProperty("term").GetProperty("duration").GetInt32());
        Assert.Equal("Month", (await api.Get($"terms/with-navigation-properties/{term}")).GetProperty("termMeasureUnit").GetProperty("name").GetString());
        Assert.Equal(month, (await api.Get("terms/term-measure-unit-lookup?Filter=Mon")).GetProperty("items").EnumerateArray().Single().GetProperty("id").GetString());
    }

    [Fact]
    public async Task Classes_keep_their_category_until_it_is_deleted()
    {
        using var api = new SchoolApi();
        var science = await api.Create("class-categories", new { name = "Science" });
        await api.Create("class-categories", new { name = "Arts" });
        var physics = await api.Create("classes", new { name = "Physics", classCategoryId = science });

        Assert.Equal("Science", (await api.Get($"classes/with-navigation-properties/{physics}")).GetProperty("classCategory").GetProperty("name").GetString());
        // Ar matches Arts only; lookups expose the name as displayName.
        Assert.Equal("Arts", (await api.Get("classes/class-category-lookup?Filter=Ar")).GetProperty("items")[0].GetProperty("displayName").GetString());
        // The test expects the class to outlive its category: it is still listed, with both the
        // nested category and its foreign key null.
        await api.Delete($"class-categories/{science}");
        var item = (await api.Get("classes")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal(JsonValueKind.Null, item.GetProperty("classCategory").ValueKind);
        Assert.Equal(JsonValueKind.Null, item.GetProperty("class").GetProperty("classCategoryId").ValueKind);
    }

    [Fact]
    public async Task Class_staff_are_filtered_by_class_and_staff()
    {
        using var api = new SchoolApi();
        var math = await api.Create("classes", new { name = "Math" });
        var art = await api.Create("classes", new { name = "Art" });
        var teacher = await api.Create("staffs", new { name = "Teacher" });
        await api.Create("class-staffs", new { classId = math, staffId = teacher });
        await api.Create("class-staffs", new { classId = art, staffId = teacher });

        // One teacher on two classes counts twice when filtering by staff, but only once when
        // filtering by the Art class.
        Assert.Equal(2, (await api.Get($"class-staffs?StaffId={teacher}")).GetProperty("totalCount").GetInt32());
        var only = (await api.Get($"class-staffs?ClassId={art}")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal(art, only.GetProperty("classId").GetString());
    }

    [Fact]
    public async Task The_on_going_grade_is_the_tenants_grade_holding_today()
    {
        using var api = new SchoolApi();
        var today = DateTime.Today;
        // This grade ended yesterday, so it is not on-going.
        await api.Create("grades", new { name = "Last year", startDate = today.AddYears(-1), endDate = today.AddDays(-1) });
        // This grade ends today, so the end date must count as part of the range.
        var current = await api.Create("grades", new { name = "This year", startDate = today.AddDays(-30), endDate = today });
        var tenant = Guid.NewGuid();
        // This grade also spans today but carries a tenant id, so the request without a tenant
        // must not pick it.
        await api.Insert(new Grade { Name = "Tenant's", StartDate = today.AddDays(-1), EndDate = today.AddDays(1), TenantId = tenant });

        Assert.Equal(current, (await api.Get("grades/on-going-grade")).GetProperty("id").GetString());
        Assert.Equal("Tenant's", (await api.Get($"grades/on-going-grade?tenantId={tenant}")).GetProperty("name").GetString());
        // A tenant with no grade gets 204 and no body, and Send then returns a default element.
        await api.Get($"grades/on-going-grade?tenantId={Guid.NewGuid()}", HttpStatusCode.NoContent);
    }

    [Fact]
    public async Task Tags_of_one_entity_type_come_back_by_name()
    {
        using var api = new SchoolApi();
        await api.Insert(new EntityTypeTag { Name = "Sports", EntityType = "Student" });
        await api.Insert(new EntityTypeTag { Name = "Art", EntityType = "Student" });
        // Tagged for Staff, so the Student request leaves it out.
        await api.Insert(new EntityTypeTag { Name = "Senior", EntityType = "Staff" });

        // The route answers with a bare array, not a paged object. Art comes before Sports even
        // though it was added second, so the tags are ordered by name.
        var tags = (await api.Get("tags/Student")).EnumerateArray().Select(t => t.GetProperty("name").GetString());
        Assert.Equal(["Art", "Sports"], tags);
    }
}
