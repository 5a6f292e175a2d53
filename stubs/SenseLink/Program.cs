// Stands in for the face-recognition access platform that the school's SenseLink relay calls, which
// cannot be had here: company details from its own settings, users kept in memory from users.json,
// paged, and a blacklist that move-in-black fills.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;

var app = WebApplication.Create(args);
var users = JsonSerializer.Deserialize<List<JsonObject>>(File.ReadAllText(Path.Combine(app.Environment.ContentRootPath, "users.json")));

app.MapGet("/company-info", () => app.Configuration.GetSection("Company").GetChildren().ToDictionary(c => c.Key, c => c.Value));

app.MapGet("/users", (int page, int size) => new
{
    total = users.Count,
    page,
    size,
    users = users.Skip((page - 1) * size).Take(size)
});

app.MapPost("/move-in-black", (MoveInBlackRequest request) =>
{
    var moved = users.Where(u => request.UserIds.Contains((long)u["id"])).ToList();
    moved.ForEach(u => u["blacklisted"] = true);
    return new { moved = moved.Count };
});

app.Run();

public record MoveInBlackRequest(List<long> UserIds);
