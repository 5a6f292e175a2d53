/*
 * Serves plain CRUD for follow statuses entirely from the SchoolAppService base, using
 * FollowStatusDto for both list and detail results.
 */
using System;

namespace Zaltavan.School.Follows;

public class FollowStatusAppService(IServiceProvider services)
    : SchoolAppService<FollowStatus, FollowStatusDto, FollowStatusDto, GetFollowStatusesInput, FollowStatusCreateDto, FollowStatusUpdateDto>(services), IFollowStatusAppService
{
}
