/*
 * Exposes approvers over HTTP under api/school/approvers as a thin pass-through to
 * IApproversAppService. Each action forwards its route and request values to the matching service
 * method and returns the task as it is. Any checks or data access therefore live behind the
 * interface. The controller also implements that same interface, so its method list must stay in
 * step with it.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Approvals;
using Zaltavan.School.Shared;
using Zaltavan.School.Controllers;

namespace Zaltavan.School.Controllers.Approvals
{
    [RemoteService(Name = "School")]
    [Area("school")]
    [ControllerName("Approver")]
    [Route("api/school/approvers")]

    public class ApproversController : AbpController, IApproversAppService
    {
        private readonly IApproversAppService _approversAppService;

        public ApproversController(IApproversAppService approversAppService)
        {
            _approversAppService = approversAppService;
        }

        [HttpGet]
        public Task<PagedResultDto<ApproverWithNavigationPropertiesDto>> GetListAsync(GetApproversInput input)
        {
            return _approversAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<ApproverWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _approversAppService.GetWithNavigationPropertiesAsync(id);
        }

        /// <summary>
        /// GetAsync, CreateAsync, UpdateAsync and DeleteAsync are virtual and can be overridden by
        /// a derived controller. The list, navigation-property and lookup actions cannot.
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public virtual Task<ApproverDto> GetAsync(Guid id)
        {
            return _approversAppService.GetAsync(id);
        }

        [HttpGet]
        [Route("app-user-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetAppUserLookupAsync(LookupRequestDto input)
        {
            return _approversAppService.GetAppUserLookupAsync(input);
        }

        [HttpPost]
        public virtual Task<ApproverDto> CreateAsync(ApproverCreateDto input)
        {
            return _approversAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<ApproverDto> UpdateAsync(Guid id, ApproverUpdateDto input)
        {
            return _approversAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _approversAppService.DeleteAsync(id);
        }
    }
}
