/*
 * Checks the dormitory endpoints: rooms listed and fetched with their building, bunks listed with
 * their room and user, and the lookups behind them. It also fetches a room export back through
 * both temp-file routes and reads it as an xlsx sheet.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;
using Zaltavan.School.Users;

namespace Zaltavan.School.Tests;

public class DormitoryTests
{
    [Fact]
    public async Task Rooms_are_listed_with_their_building_and_exported_as_xlsx()
    {
        using var api = new SchoolApi();
        var north = await api.Create("buildings", new { name = "North" });
        await api.Create("buildings", new { name = "South" });
        var room = await api.Create("rooms", new { name = "N101", capacity = 4, buildingId = north });
        await api.Create("rooms", new { name = "N102", capacity = 2, buildingId = north });
        // A room with no building, so the BuildingId filter below must leave it out.
        await api.Create("rooms", new { name = "Loose", capacity = 1 });

        // Only N101 and N102 belong to North, and sorting by name descending puts N102 first. Each
        // item wraps the room and its building as separate objects.
        var list = await api.Get($"rooms?BuildingId={north}&Sorting=Name desc");
        Assert.Equal(2, list.GetProperty("totalCount").GetInt32());
        Assert.Equal("N102", list.GetProperty("items")[0].GetProperty("room").GetProperty("name").GetString());
        Assert.Equal("North", list.GetProperty("items")[0].GetProperty("building").GetProperty("name").GetString());
        var nav = await api.Get($"rooms/with-navigation-properties/{room}");
        Assert.Equal("North", nav.GetProperty("building").GetProperty("name").GetString());
        // Sou matches South only, so North is not in the lookup.
        var lookup = await api.Get("rooms/building-lookup?Filter=Sou");
        Assert.Equal("South", lookup.GetProperty("items").EnumerateArray().Single().GetProperty("displayName").GetString());

        // The export answers with a file descriptor (name, type and token), not the bytes. Both
        // download routes must give the same North rows.
        var file = await api.Get($"rooms/bunks-to-excel?BuildingId={north}");
        foreach (var route in new[] { "download-file-with-stream", "download-file-with-bytes" })
        {
            Assert.Equal(["N101", "N102"], SchoolApi.Column(await api.Download(file, route), "Name").Order());
        }
        // A token that no export issued is refused with 403.
        await api.Get("temp-files/download-file-with-bytes?FileToken=unknown", HttpStatusCode.Forbidden);
    }

    [Fact]
    public async Task Bunks_are_listed_with_their_room_and_user()
    {
        using var api = new SchoolApi();
        var anna = await api.Insert(new AppUser { UserName = "anna", Name = "Anna" });
        await api.Insert(new AppUser { UserName = "ben", Name = "Ben" });
        var room = await api.Create("rooms", new { name = "R1", capacity = 2 });
        var bunk = await api.Create("bunks", new { name = "Upper", roomId = room, appUserId = anna });

        // Ben has no bunk, so filtering by Anna's id leaves exactly one item.
        var item = (await api.Get($"bunks?AppUserId={anna}")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal("R1", item.GetProperty("room").GetProperty("name").GetString());
        Assert.Equal("anna", item.GetProperty("appUser").GetProperty("userName").GetString());
        Assert.Equal("Upper", (await api.Get($"bunks/with-navigation-properties/{bunk}")).GetProperty("bunk").GetProperty("name").GetString());
        // ann matches the user name anna but not ben.
        Assert.Equal(anna, (await api.Get("bunks/app-user-lookup?Filter=ann")).GetProperty("items")[0].GetProperty("id").GetString());
        Assert.Equal(room, (await api.Get("bunks/room-lookup")).GetProperty("items")[0].GetProperty("id").GetString());
    }
}
