/*
 * Checks staff records with their user, job and attachments, and pay structures with their copy
 * and the annual pay plans built from them. It also checks salaries, pay items and the yearly
 * staff cost synced from salaries. Users and fiscal years are inserted into the database directly;
 * everything else goes over HTTP. Later asserts rely on earlier sums, so the amounts within each
 * test depend on one another and must change together.
 */
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Xunit;
using Zaltavan.School.FiscalYears;
using Zaltavan.School.Users;

namespace Zaltavan.School.Tests;

public class StaffAndSalaryTests
{
    [Fact]
    public async Task Staff_are_listed_with_user_and_job_and_get_attachments()
    {
        using var api = new SchoolApi();
        var user = await api.Insert(new AppUser { UserName = "jane", Name = "Jane" });
        var job = await api.Create("jobs", new { name = "Teacher" });
        var staff = await api.Create("staffs", new { name = "Jane", phoneNumber = "123", appUserId = user, jobId = job });
        // Jim has no job, so the JobId filter leaves Jane alone.
        await api.Create("staffs", new { name = "Jim" });

        // Each item wraps the staff record with its job and user as nested objects.
        var item = (await api.Get($"staffs?JobId={job}")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal("Teacher", item.GetProperty("job").GetProperty("name").GetString());
        Assert.Equal("jane", item.GetProperty("appUser").GetProperty("userName").GetString());
        Assert.Equal(job, (await api.Get("staffs/job-lookup?Filter=Tea")).GetProperty("items")[0].GetProperty("id").GetString());
        Assert.Equal(user, (await api.Get("staffs/app-user-lookup")).GetProperty("items")[0].GetProperty("id").GetString());
        // Attaching a file to a staff record returns the created attachments as an array, each
        // tagged with entity type Staff and the staff id.
        var attachment = (await api.Post("staffs/create-attachments", new { entityId = staff, attachments = new[] { new { fileName = "cv.pdf" } } })).EnumerateArray().Single();
        Assert.Equal(("Staff", staff), (attachment.GetProperty("entityType").GetString(), attachment.GetProperty("entityId").GetString()));
    }

    [Fact]
    public async Task Pay_structures_are_copied_with_their_pay_units_and_estimate_annual_pay()
    {
        using var api = new SchoolApi();
        var category = await api.Create("pay-unit-categories", new { name = "Base" });
        var basic = await api.Create("pay-units", new { name = "Basic", payUnitCategoryId = category });
        var bonus = await api.Create("pay-units", new { name = "Bonus" });
        var structure = await api.Create("pay-structures", new { name = "Teachers" });
        await api.Create("pay-structure-pay-units", new { amount = 1000, payStructureId = structure, payUnitId = basic });
        // The structure now sums to 1000 + 500 = 1500 per month, the base of the estimates below.
        await api.Create("pay-structure-pay-units", new { amount = 500, payStructureId = structure, payUnitId = bonus });

        Assert.Equal("Base", (await api.Get($"pay-units/with-navigation-properties/{basic}")).GetProperty("payUnitCategory").GetProperty("name").GetString());
        Assert.Equal(category, (await api.Get("pay-units/pay-unit-category-lookup")).GetProperty("items")[0].GetProperty("id").GetString());
        Assert.Equal(bonus, (await api.Get("pay-structure-pay-units/pay-unit-lookup?Filter=Bon")).GetProperty("items")[0].GetProperty("id").GetString());
        Assert.Equal(structure, (await api.Get("pay-structure-pay-units/pay-structure-lookup")).GetProperty("items")[0].GetProperty("id").GetString());

        // Copying is a GET, and its result is checked only through the list that follows.
        await api.Get($"pay-structures/copy/{structure}");
        // The copy's name gets the suffix (copy), which also makes it the only match for this
        // filter.
        var copy = (await api.Get("pay-structures?FilterText=(copy)")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal("Teachers (copy)", copy.GetProperty("name").GetString());
        var units = (await api.Get($"pay-structure-pay-units?PayStructureId={copy.GetProperty("id")}")).GetProperty("items").EnumerateArray();
        // Both pay units come along with the copy; their order is not asserted, hence the sort.
        Assert.Equal(["Basic", "Bonus"], units.Select(u => u.GetProperty("payUnit").GetProperty("name").GetString()).Order());

        var staff = await api.Create("staffs", new { name = "Ken" });
        // 1500 a month over 12 months gives 18000.
        Assert.Equal(18000m, (await api.Get($"staff-pay-structures/estimated-annual-pay-amount?StaffId={staff}&PayStructureId={structure}&Year=2026&Months=12")).GetDecimal());
        // The plan's id comes back as the plain response body, which is read as text and used
        // directly in the next URL.
        var plan = await (await api.Client.PostAsJsonAsync("api/school/staff-pay-structures/annual-pay-plan", new { staffId = staff, payStructureId = structure, year = 2026, months = 12 })).Content.ReadAsStringAsync();
        Assert.Equal(18000m, (await api.Get($"staff-pay-structures/{plan}")).GetProperty("annualAmount").GetDecimal());
        // Updating to 6 months keeps the same id and brings the amount to 1500 x 6 = 9000.
        var updated = await (await api.Client.PostAsJsonAsync("api/school/staff-pay-structures/update-annual-pay-plan", new { id = plan, staffId = staff, payStructureId = structure, year = 2026, months = 6 })).Content.ReadAsStringAsync();
        Assert.Equal(plan, updated);
        // A second plan worth 100.
        await api.Create("staff-pay-structures", new { year = 2025, months = 1, annualAmount = 100, staffId = staff, payStructureId = structure });
        // 9000 from the updated plan plus 100 gives 9100, which also shows that the update rewrote
        // the annual amount.
        Assert.Equal(9100m, (await api.Get($"staff-pay-structures/summary?StaffId={staff}")).GetProperty("totalAmount").GetDecimal());
        var nav = await api.Get($"staff-pay-structures/with-navigation-properties/{plan}");
        Assert.Equal(("Ken", "Teachers"), (nav.GetProperty("staff").GetProperty("name").GetString(), nav.GetProperty("payStructure").GetProperty("name").GetString()));
        // Teach matches both Teachers and its copy.
        Assert.Equal(2, (await api.Get("staff-pay-structures/pay-structure-lookup?Filter=Teach")).GetProperty("totalCount").GetInt32());
        Assert.Equal(staff, (await api.Get("staff-pay-structures/staff-lookup")).GetProperty("items")[0].GetProperty("id").GetString());
    }

    [Fact]
    public async Task Salaries_are_summed_and_synced_into_annual_costs()
    {
        using var api = new SchoolApi();
        var staff = await api.Create("staffs", new { name = "Amy" });
        var structure = await api.Create("pay-structures", new { name = "Clerks" });
        var unit = await api.Create("pay-units", new { name = "Basic" });
        var january = await api.Create("salaries", new { name = "Jan", year = 2026, month = 1, amount = 1200, staffId = staff, payStructureId = structure });
        await api.Create("salaries", new { name = "Feb", year = 2026, month = 2, amount = 1300, staffId = staff });
        // Amy has three salaries: 1200 and 1300 in the fiscal year's year, and 900 in the year
        // before. Only January is tied to the Clerks structure.
        await api.Create("salaries", new { name = "Dec", year = 2025, month = 12, amount = 900, staffId = staff });
        await api.Create("pay-items", new { amount = 1200, salaryId = january, payUnitId = unit });

        // Across all years the total is 1200 + 1300 + 900 = 3400.
        Assert.Equal(3400m, (await api.Get($"salaries/summary?StaffId={staff}")).GetProperty("totalAmount").GetDecimal());
        // Only the January salary carries the structure, so the total is 1200.
        Assert.Equal(1200m, (await api.Get($"salaries/summary?PayStructureId={structure}")).GetProperty("totalAmount").GetDecimal());
        Assert.Equal("Clerks", (await api.Get($"salaries/with-navigation-properties/{january}")).GetProperty("payStructure").GetProperty("name").GetString());
        Assert.Equal(staff, (await api.Get("salaries/staff-lookup")).GetProperty("items")[0].GetProperty("id").GetString());
        Assert.Equal(structure, (await api.Get("salaries/pay-structure-lookup")).GetProperty("items")[0].GetProperty("id").GetString());
        // The pay item comes back with its salary and pay unit nested.
        var item = (await api.Get($"pay-items?SalaryId={january}")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal(("Jan", "Basic"), (item.GetProperty("salary").GetProperty("name").GetString(), item.GetProperty("payUnit").GetProperty("name").GetString()));
        Assert.Equal(january, (await api.Get("pay-items/salary-lookup?Filter=Ja")).GetProperty("items")[0].GetProperty("id").GetString());
        Assert.Equal(unit, (await api.Get("pay-items/pay-unit-lookup")).GetProperty("items")[0].GetProperty("id").GetString());

        // Fiscal years are inserted directly, and the id is read back from the saved row.
        var year = await api.Insert(new FiscalYear { Name = "FY2026", Year = 2026 });
        var cost = await api.Create("staff-annual-costs", new { amount = 0, staffId = staff, fiscalYearId = year });
        // Syncing replaces the stored 0 with the salaries of the fiscal year's year only: 1200 +
        // 1300 = 2500, leaving out the 900 from the year before.
        Assert.Equal(2500m, (await api.Get($"staff-annual-costs/sync-cost/{cost}")).GetProperty("amount").GetDecimal());
        // Reading the record again shows that the synced amount was saved, not only returned.
        Assert.Equal(2500m, (await api.Get($"staff-annual-costs/{cost}")).GetProperty("amount").GetDecimal());
        await api.Create("staff-annual-costs", new { amount = 100, staffId = staff, fiscalYearId = year });
        // The synced 2500 plus the second cost of 100 gives 2600.
        Assert.Equal(2600m, (await api.Get("staff-annual-costs/summary")).GetProperty("totalAmount").GetDecimal());
        Assert.Equal("FY2026", (await api.Get($"staff-annual-costs/with-navigation-properties/{cost}")).GetProperty("fiscalYear").GetProperty("name").GetString());
        Assert.Equal(year, (await api.Get("staff-annual-costs/fiscal-year-lookup?Filter=FY")).GetProperty("items")[0].GetProperty("id").GetString());
        Assert.Equal(staff, (await api.Get("staff-annual-costs/staff-lookup")).GetProperty("items")[0].GetProperty("id").GetString());
    }
}
