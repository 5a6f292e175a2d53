/*
 * Staff service with CRUD from the generic base, lookups for the optional app user and job, and an
 * attachment upload that tags each attachment as belonging to a staff record.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Attachments;
using Zaltavan.School.Shared;
using Zaltavan.School.Users;

namespace Zaltavan.School.Staffs;

public class StaffAppService(IServiceProvider services)
    : SchoolAppService<Staff, StaffDto, StaffWithNavigationPropertiesDto, GetStaffsInput, StaffCreateDto, StaffUpdateDto>(services), IStaffAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input) => LookupAsync<AppUser, Guid?>(input);

    public Task<PagedResultDto<LookupDto<Guid?>>> GetJobLookupAsync(LookupRequestDto input) => LookupAsync<Job, Guid?>(input);

    /// <summary>
    /// The fixed entity type "Staff" records what kind of record owns the attachments.
    /// </summary>
    public Task<List<AttachmentDto>> CreateAttachmentsAsync(AttachmentCreateBulkDto input) => CreateAttachmentsAsync(input, "Staff");
}
