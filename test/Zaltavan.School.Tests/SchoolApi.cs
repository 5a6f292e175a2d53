/*
 * Hosts the whole program in memory through WebApplicationFactory and points it at a new SQLite
 * file. HTTP calls go under api/school/ and get a status check and JSON parsing. Create posts a
 * record and returns its id, and Insert writes rows through the program's own DbContext. Download
 * and Column read exports back into column values. Dispose stops the host before deleting the
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using MiniExcelLibs;
using Xunit;
using Zaltavan.School.EntityFrameworkCore;

namespace Zaltavan.School.Tests;

/// <summary>The real program on a fresh SQLite file, called over HTTP.</summary>
public sealed class SchoolApi : IDisposable
{
    /// <summary>
    /// A new file for each instance, so tests never see each other's rows.
    /// </summary>
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"school-{Guid.NewGuid():N}.db");
    private readonly WebApplicationFactory<SchoolHttpApiHostModule> _factory;

    public SchoolApi(Action<IWebHostBuilder> configure = null)
    {
        _factory = new WebApplicationFactory<SchoolHttpApiHostModule>().WithWebHostBuilder(builder =>
        {
            // Pooling=false keeps no SQLite connection open between uses, so the file can be
            // deleted once the host is disposed.
            builder.UseSetting("ConnectionStrings:Default", $"Data Source={_database};Pooling=false");
            // This runs after the connection string is set, so a caller's settings apply on top of
            // it.
            configure?.Invoke(builder);
        });
        Client = _factory.CreateClient();
    }

    public HttpClient Client { get; }

    public async Task<JsonElement> Send(HttpMethod method, string url, object body = null, HttpStatusCode expected = HttpStatusCode.OK)
    {
        var request = new HttpRequestMessage(method, "api/school/" + url) { Content = body == null ? null : JsonContent.Create(body) };
        var response = await Client.SendAsync(request);
        var text = await response.Content.ReadAsStringAsync();
        // On a wrong status the message carries the method, the URL, the actual code and the
        // response body.
        Assert.True(expected == response.StatusCode, $"{method} {url}: {(int)response.StatusCode} {text}");
        // An empty body, as with 204, or a media type that is not JSON gives a default element
        // with ValueKind Undefined instead of a parse error.
        return text.Length == 0 || !response.Content.Headers.ContentType!.MediaType!.Contains("json") ? default : JsonDocument.Parse(text).RootElement;
    }

    public Task<JsonElement> Get(string url, HttpStatusCode expected = HttpStatusCode.OK) => Send(HttpMethod.Get, url, null, expected);

    public Task<JsonElement> Post(string url, object body, HttpStatusCode expected = HttpStatusCode.OK) => Send(HttpMethod.Post, url, body, expected);

    public Task<JsonElement> Put(string url, object body, HttpStatusCode expected = HttpStatusCode.OK) => Send(HttpMethod.Put, url, body, expected);

    public Task<JsonElement> Delete(string url) => Send(HttpMethod.Delete, url);

    /// <summary>Creates a record and gives back its id.</summary>
    public async Task<string> Create(string url, object body) => (await Post(url, body)).GetProperty("id").GetString();

    /// <summary>Rows that modules outside this back end own (users, fiscal years, tags) go straight into the database.</summary>
    public async Task<string> Insert<T>(T entity) where T : class
    {
        // The scope is its own, so this DbContext is disposed here and shares nothing with request
        // handling.
        using var scope = _factory.Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<SchoolDbContext>();
        db.Add(entity);
        await db.SaveChangesAsync();
        // The key is read after saving, by the property name Id, so any entity with a key of that
        // name works.
        return db.Entry(entity).Property("Id").CurrentValue!.ToString();
    }

    /// <summary>Fetches an export through the temp-file route and gives back its bytes.</summary>
    public async Task<byte[]> Download(JsonElement file, string route = "download-file-with-stream")
    {
        var query = $"FileName={file.GetProperty("fileName")}&FileType={Uri.EscapeDataString(file.GetProperty("fileType").GetString()!)}&FileToken={file.GetProperty("fileToken")}";
        var response = await Client.GetAsync($"api/school/temp-files/{route}?{query}");
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        // The stream route returns the raw file; the bytes route returns a JSON object whose
        // fileBytes holds the file as base64.
        return route == "download-file-with-stream"
            ? await response.Content.ReadAsByteArrayAsync()
            : (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("fileBytes").GetBytesFromBase64();
    }

    /// <summary>The values of one column of an xlsx file whose first row names the columns.</summary>
    public static string[] Column(byte[] xlsx, string name) =>
        new MemoryStream(xlsx).Query(useHeaderRow: true).Cast<IDictionary<string, object>>().Select(r => r[name]?.ToString()).ToArray();

    public void Dispose()
    {
        _factory.Dispose();
        File.Delete(_database);
    }
}
