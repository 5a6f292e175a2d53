/*
 * Serves approval records over HTTP under api/school/approval-records by handing every action to
 * the injected IApprovalRecordsAppService and returning that service's task unchanged. The
 * controller keeps no state of its own beyond that one reference and adds no logic. Paging,
 * filtering, validation and persistence all happen behind the interface. Because the class also
 * implements IApprovalRecordsAppService, any change to that interface's signatures has to be made
 * here too, or the project will not compile.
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
    [ControllerName("ApprovalRecord")]
    [Route("api/school/approval-records")]

    public class ApprovalRecordsController : AbpController, IApprovalRecordsAppService
    {
        /// <summary>
        /// Set once in the constructor; every action below delegates to it and nothing else.
        /// </summary>
        private readonly IApprovalRecordsAppService _approvalRecordsAppService;

        public ApprovalRecordsController(IApprovalRecordsAppService approvalRecordsAppService)
        {
            _approvalRecordsAppService = approvalRecordsAppService;
        }

        [HttpGet]
        public Task<PagedResultDto<ApprovalRecordWithNavigationPropertiesDto>> GetListAsync(GetApprovalRecordsInput input)
        {
            return _approvalRecordsAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<ApprovalRecordWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _approvalRecordsAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<ApprovalRecordDto> GetAsync(Guid id)
        {
            return _approvalRecordsAppService.GetAsync(id);
        }

        [HttpGet]
        [Route("approver-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetApproverLookupAsync(LookupRequestDto input)
        {
            return _approvalRecordsAppService.GetApproverLookupAsync(input);
        }

        [HttpPost]
        public virtual Task<ApprovalRecordDto> CreateAsync(ApprovalRecordCreateDto input)
        {
            return _approvalRecordsAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<ApprovalRecordDto> UpdateAsync(Guid id, ApprovalRecordUpdateDto input)
        {
            return _approvalRecordsAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _approvalRecordsAppService.DeleteAsync(id);
        }
    }
}
