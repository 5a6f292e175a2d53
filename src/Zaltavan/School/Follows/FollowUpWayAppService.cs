/*
 * Serves plain CRUD for follow-up ways entirely from the SchoolAppService base, using
 * FollowUpWayDto for both list and detail results.
 */
using System;

namespace Zaltavan.School.Follows;

public class FollowUpWayAppService(IServiceProvider services)
    : SchoolAppService<FollowUpWay, FollowUpWayDto, FollowUpWayDto, GetFollowUpWaysInput, FollowUpWayCreateDto, FollowUpWayUpdateDto>(services), IFollowUpWayAppService
{
}
