/*
 * Each call builds a request whose path is relative to the configured base, sends it through a
 * fresh client from the factory, and parses the response body as JSON.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Zaltavan.School.SenseTime;

/// <summary>Relays to the face-recognition access platform at the setting SenseLink:BaseUrl and
/// returns its JSON as it came.</summary>
public class SenseLinkAppService(IServiceProvider services) : SchoolAppService(services), ISenseLinkAppService
{
    public Task<JsonDocument> GetCompanyInfoAsync() => SendAsync(new HttpRequestMessage(HttpMethod.Get, "company-info"));

    public Task<JsonDocument> GetUsersAsync(GetUsersInput input) =>
        SendAsync(new HttpRequestMessage(HttpMethod.Get, $"users?page={input.Page}&size={input.Size}"));

    public Task<JsonDocument> MoveInBlackAsync(MoveInBlackInput input) =>
        SendAsync(new HttpRequestMessage(HttpMethod.Post, "move-in-black") { Content = JsonContent.Create(input) });

    private async Task<JsonDocument> SendAsync(HttpRequestMessage request)
    {
        var client = ServiceProvider.GetRequiredService<IHttpClientFactory>().CreateClient();
        // Relative paths resolve against this base, so the base needs a trailing slash to keep its
        // last segment: .../api/ plus users gives .../api/users, while .../api gives .../users.
        client.BaseAddress = new Uri(ServiceProvider.GetRequiredService<IConfiguration>()["SenseLink:BaseUrl"]);
        using var response = await client.SendAsync(request);
        // A non-success status throws HttpRequestException.
        response.EnsureSuccessStatusCode();
        // The whole stream is parsed before the using disposes the response; the returned
        // JsonDocument is disposable and belongs to the caller.
        return await JsonDocument.ParseAsync(await response.Content.ReadAsStreamAsync());
    }
}
