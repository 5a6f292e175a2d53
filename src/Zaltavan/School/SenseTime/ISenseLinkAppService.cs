/*
 * Interface and inputs for the relay calls: company info, one page of users, and move-in-black for
 * a set of user ids, each returned as raw JSON.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;

namespace Zaltavan.School.SenseTime;

public interface ISenseLinkAppService
{
    Task<JsonDocument> GetCompanyInfoAsync();

    Task<JsonDocument> GetUsersAsync(GetUsersInput input);

    Task<JsonDocument> MoveInBlackAsync(MoveInBlackInput input);
}

public class GetUsersInput
{
    /// <summary>
    /// Page starts at 1 and Size at 20 when the caller sets neither.
    /// </summary>
    public int Page { get; set; } = 1;

    public int Size { get; set; } = 20;
}

public class MoveInBlackInput
{
    public List<long> UserIds { get; set; } = [];
}
