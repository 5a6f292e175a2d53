/*
 * Drives each listed area through one full record lifecycle over HTTP: two creates, a sorted and
 * paged list, a text filter, an update, a delete and a refused empty create, each case on a fresh
 * SchoolApi and database.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Zaltavan.School.Tests;

public class CrudTests
{
    /// <summary>Areas whose records are a required name alone.</summary>
    [Theory]
    [InlineData("buildings")]
    [InlineData("school-units")]
    [InlineData("term-measure-units")]
    [InlineData("class-categories")]
    [InlineData("contact-ways")]
    [InlineData("follow-up-ways")]
    [InlineData("follow-statuses")]
    [InlineData("referral-categories")]
    [InlineData("jobs")]
    [InlineData("pay-unit-categories")]
    [InlineData("pay-structures")]
    public async Task Named_records_are_created_listed_fetched_updated_and_deleted(string area)
    {
        using var api = new SchoolApi();
        var alpha = await api.Create(area, new { name = "Alpha" });
        var beta = await api.Create(area, new { name = "Beta" });

        // Sorting by Name desc puts Beta before Alpha, and MaxResultCount=1 keeps only Beta, while
        // totalCount still reports both records.
        var page = await api.Get($"{area}?Sorting=Name desc&MaxResultCount=1");
        Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
        Assert.Equal("Beta", page.GetProperty("items").EnumerateArray().Single().GetProperty("name").GetString());
        // The test expects FilterText to match part of a name regardless of case, so LPH finds
        // Alpha only.
        var filtered = await api.Get($"{area}?FilterText=LPH");
        Assert.Equal(alpha, filtered.GetProperty("items").EnumerateArray().Single().GetProperty("id").GetString());

        await api.Put($"{area}/{alpha}", new { name = "Gamma" });
        Assert.Equal("Gamma", (await api.Get($"{area}/{alpha}")).GetProperty("name").GetString());
        await api.Delete($"{area}/{beta}");
        await api.Get($"{area}/{beta}", HttpStatusCode.NotFound);
        // An empty body carries no name, so the create must fail with 400.
        await api.Post(area, new { }, HttpStatusCode.BadRequest);
    }
}
