/*
 * Serves Follow CRUD through the shared SchoolAppService base and adds one lookup per related
 * table, so a client can fill the four optional links of a Follow. Each lookup passes the request
 * unchanged to the inherited LookupAsync, naming the target entity and a nullable Guid key that
 * matches the nullable foreign keys on Follow.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Students;
using Zaltavan.School.Users;

namespace Zaltavan.School.Follows;

public class FollowAppService(IServiceProvider services)
    : SchoolAppService<Follow, FollowDto, FollowWithNavigationPropertiesDto, GetFollowsInput, FollowCreateDto, FollowUpdateDto>(services), IFollowAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetFollowUpWayLookupAsync(LookupRequestDto input) => LookupAsync<FollowUpWay, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetFollowStatusLookupAsync(LookupRequestDto input) => LookupAsync<FollowStatus, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetStudentLookupAsync(LookupRequestDto input) => LookupAsync<Student, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input) => LookupAsync<AppUser, Guid?>(input);
}
