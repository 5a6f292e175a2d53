/*
 * Serves staff records under api/school/staffs by implementing IStaffAppService and forwarding
 * each action to the injected service, including lookups for app users and jobs and a bulk
 * attachment create. Reads come either plain by id or with navigation properties, and all checks
 * and errors belong to the service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Asp.Versioning;
using Zaltavan.School.Shared;
using Zaltavan.School.Staffs;
using Zaltavan.School.Attachments;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers.Staffs
{
    [RemoteService(IsEnabled = true, Name = "School")]
    [Area("school")]
    [ControllerName("Staff")]
    [Route("api/school/staffs")]
    public class StaffController : AbpController, IStaffAppService
    {
        private readonly IStaffAppService _staffAppService;

        public StaffController(IStaffAppService staffAppService)
        {
            _staffAppService = staffAppService;
        }
        /// <summary>
        /// Each list item includes navigation properties; the filter binds from request values such
        /// as the query string.
        /// </summary>
        [HttpGet]
        public Task<PagedResultDto<StaffWithNavigationPropertiesDto>> GetListAsync(GetStaffsInput input)
        {
            return _staffAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<StaffWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _staffAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<StaffDto> GetAsync(Guid id)
        {
            return _staffAppService.GetAsync(id);
        }

        /// <summary>
        /// Literal paths such as app-user-lookup and job-lookup outrank the {id} template, so they
        /// are never read as ids; both return Guid? lookup ids.
        /// </summary>
        [HttpGet]
        [Route("app-user-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input)
        {
            return _staffAppService.GetAppUserLookupAsync(input);
        }

        [HttpGet]
        [Route("job-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetJobLookupAsync(LookupRequestDto input)
        {
            return _staffAppService.GetJobLookupAsync(input);
        }

        [HttpPost]
        public virtual Task<StaffDto> CreateAsync(StaffCreateDto input)
        {
            return _staffAppService.CreateAsync(input);
        }

        /// <summary>
        /// The route id and the input are handed to the service separately; the controller does not
        /// check that they agree.
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        public virtual Task<StaffDto> UpdateAsync(Guid id, StaffUpdateDto input)
        {
            return _staffAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _staffAppService.DeleteAsync(id);
        }

        /// <summary>
        /// The route carries no staff id, so whatever the attachments belong to must travel inside
        /// the bulk input; one request yields a list of AttachmentDto results.
        /// </summary>
        [HttpPost]
        [Route("create-attachments")]
        public virtual Task<List<AttachmentDto>> CreateAttachmentsAsync(AttachmentCreateBulkDto input)
        {
            return _staffAppService.CreateAttachmentsAsync(input);
        }

    }
}
