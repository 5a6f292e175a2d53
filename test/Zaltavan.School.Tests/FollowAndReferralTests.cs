/*
 * Covers follows and their comments, referrals with their settlements and notes, and reward point
 * history. Records are created over HTTP, except users, which go straight into the database. Each
 * test adds a record with no links next to the linked ones, so a filter by a linked id must return
 * exactly the linked record. The referral test also checks the settlement summary totals and an
 * xlsx export of settlements.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zaltavan.School.Users;

namespace Zaltavan.School.Tests;

public class FollowAndReferralTests
{
    [Fact]
    public async Task Follows_and_their_comments_are_listed_with_navigations()
    {
        using var api = new SchoolApi();
        var user = await api.Insert(new AppUser { UserName = "tutor", Name = "Tutor" });
        var way = await api.Create("follow-up-ways", new { name = "Call" });
        var status = await api.Create("follow-statuses", new { name = "Open" });
        var student = await api.Create("students", new { name = "Leo" });
        // The follow linked to a way, a status, a student and a user; the comment below points at
        // it.
        var follow = await api.Create("follows", new { content = "Called parents", followTime = "2026-03-01", followUpWayId = way, followStatusId = status, studentId = student, appUserId = user });
        // This follow has no links, so the StudentId filter below excludes it.
        await api.Create("follows", new { content = "Other note" });
        await api.Create("comments", new { content = "Parents agreed", followId = follow });

        var item = (await api.Get($"follows?StudentId={student}")).GetProperty("items").EnumerateArray().Single();
        // Each navigation is a nested object. Its raw JSON text is searched for the expected name,
        // or for the user name in the case of appUser.
        foreach (var (name, value) in new[] { ("followUpWay", "Call"), ("followStatus", "Open"), ("student", "Leo"), ("appUser", "tutor") })
        {
            Assert.Contains(value, item.GetProperty(name).ToString());
        }
        // Only one record of each linked kind exists in this database, so each follows lookup must
        // hold exactly that one.
        foreach (var (lookup, id) in new[] { ("follow-up-way", way), ("follow-status", status), ("student", student), ("app-user", user) })
        {
            Assert.Equal(id, (await api.Get($"follows/{lookup}-lookup")).GetProperty("items").EnumerateArray().Single().GetProperty("id").GetString());
        }
        var comment = (await api.Get($"comments?FollowId={follow}")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal("Called parents", comment.GetProperty("follow").GetProperty("content").GetString());
        // Called matches the content of the first follow but not Other note.
        Assert.Equal(follow, (await api.Get("comments/follow-lookup?Filter=Called")).GetProperty("items").EnumerateArray().Single().GetProperty("id").GetString());
    }

    [Fact]
    public async Task Referral_settlements_are_summed_over_the_filtered_referrals()
    {
        using var api = new SchoolApi();
        var user = await api.Insert(new AppUser { UserName = "agent", Name = "Agent" });
        var category = await api.Create("referral-categories", new { name = "Alumni" });
        var student = await api.Create("students", new { name = "Zoe" });
        var big = await api.Create("referrals", new { name = "Big", amount = 100, studentId = student, appUserId = user, referralCategoryId = category });
        // Small has no links and no settlement.
        await api.Create("referrals", new { name = "Small", amount = 50 });
        // A settlement of 30 against Big, which feeds the summary's settled amount.
        var settlement = await api.Create("referral-settlements", new { name = "First payment", amount = 30, settlementDate = "2026-05-01", referralId = big });
        await api.Create("referral-settlement-notes", new { content = "Paid by transfer", referralSettlementId = settlement });

        // With no filter, the total is 100 + 50 = 150, the settled amount is the single payment of
        // 30 on Big, and the unsettled amount is 150 - 30 = 120.
        var all = await api.Get("referrals/settlement-summary");
        Assert.Equal((150m, 30m, 120m), (all.GetProperty("totalAmount").GetDecimal(), all.GetProperty("settledAmount").GetDecimal(), all.GetProperty("unsettledAmount").GetDecimal()));
        // Filtering to Small leaves a total of 50, and since no settlement points at Small the
        // settled part is 0.
        var small = await api.Get("referrals/settlement-summary?FilterText=Small");
        Assert.Equal((50m, 0m), (small.GetProperty("totalAmount").GetDecimal(), small.GetProperty("settledAmount").GetDecimal()));

        var referral = await api.Get($"referrals/with-navigation-properties/{big}");
        Assert.Equal("Alumni", referral.GetProperty("referralCategory").GetProperty("name").GetString());
        Assert.Equal("agent", referral.GetProperty("appUser").GetProperty("userName").GetString());
        foreach (var (lookup, id) in new[] { ("student", student), ("app-user", user), ("referral-category", category) })
        {
            Assert.Equal(id, (await api.Get($"referrals/{lookup}-lookup")).GetProperty("items").EnumerateArray().Single().GetProperty("id").GetString());
        }
        // Bi matches Big but not Small.
        Assert.Equal(big, (await api.Get("referral-settlements/referral-lookup?Filter=Bi")).GetProperty("items")[0].GetProperty("id").GetString());
        Assert.Equal("Big", (await api.Get($"referral-settlements/with-navigation-properties/{settlement}")).GetProperty("referral").GetProperty("name").GetString());
        // Exactly one note exists, and it is returned with its settlement as a nested object.
        var note = (await api.Get("referral-settlement-notes")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal("First payment", note.GetProperty("referralSettlement").GetProperty("name").GetString());
        Assert.Equal(settlement, (await api.Get("referral-settlement-notes/referral-settlement-lookup")).GetProperty("items")[0].GetProperty("id").GetString());

        // The export is limited to Big's settlements, so its Name column holds the single
        // settlement.
        var bytes = await api.Download(await api.Get($"referral-settlements/referral-settlements-to-excel?ReferralId={big}"));
        Assert.Equal(["First payment"], SchoolApi.Column(bytes, "Name"));
    }

    [Fact]
    public async Task Reward_points_are_listed_with_their_user()
    {
        using var api = new SchoolApi();
        var user = await api.Insert(new AppUser { UserName = "star", Name = "Star" });
        await api.Create("reward-points-histories", new { reason = "Helped a classmate", points = 5, appUserId = user });
        // This entry has no user, so the AppUserId filter leaves only the 5-point entry.
        await api.Create("reward-points-histories", new { reason = "Late", points = -2 });

        var item = (await api.Get($"reward-points-histories?AppUserId={user}")).GetProperty("items").EnumerateArray().Single();
        Assert.Equal(5, item.GetProperty("rewardPointsHistory").GetProperty("points").GetInt32());
        Assert.Equal("star", item.GetProperty("appUser").GetProperty("userName").GetString());
        Assert.Equal(user, (await api.Get("reward-points-histories/app-user-lookup?Filter=st")).GetProperty("items")[0].GetProperty("id").GetString());
    }
}
