/*
 * Runs a second in-memory host, the one that contains MoveInBlackRequest, and routes the school
 * program's default HttpClient to it. It does this by setting SenseLink:BaseUrl to that host's
 * address and giving the client that host's handler. The test then reads company info and users
 * through the relay and blacklists one user.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Xunit;

namespace Zaltavan.School.Tests;

public class SenseLinkTests
{
    [Fact]
    public async Task The_relay_answers_with_the_platforms_company_users_and_blacklist()
    {
        using var platform = new WebApplicationFactory<MoveInBlackRequest>();
        using var api = new SchoolApi(builder => builder
            .UseSetting("SenseLink:BaseUrl", platform.Server.BaseAddress.ToString())
            .ConfigureTestServices(services => services.AddHttpClient(Options.DefaultName)
                .ConfigurePrimaryHttpMessageHandler(() => platform.Server.CreateHandler())));

        Assert.Equal("Riverside Campus", (await api.Get("sense-link/company-info")).GetProperty("Name").GetString());
        // Page 2 of size 2 over 3 users holds only the third.
        var page = await api.Get("sense-link/users?Page=2&Size=2");
        Assert.Equal(3, page.GetProperty("total").GetInt32());
        Assert.Equal("Carol Wang", page.GetProperty("users").EnumerateArray().Single().GetProperty("name").GetString());

        Assert.Equal(1, (await api.Post("sense-link/move-in-black", new { userIds = new[] { 2 } })).GetProperty("moved").GetInt32());
        var users = (await api.Get("sense-link/users?Page=1&Size=3")).GetProperty("users").EnumerateArray().ToList();
        // Only user id 2, the second user, is now blacklisted.
        Assert.Equal([false, true, false], users.Select(u => u.GetProperty("blacklisted").GetBoolean()));
    }
}
