/*
 * Exposes staff pay structure assignments under api/school/staff-pay-structures and forwards each
 * action to the injected IStaffPayStructuresAppService it implements. Besides create, read,
 * update, delete, lookups and a summary that shares the list filter, it carries an annual pay plan
 * flow: creating and updating plans, plus an estimate computed from the same input type that
 * creating takes. The controller holds no state and adds no logic beyond routing.
 */
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Zaltavan.School.Shared;
using Zaltavan.School.Staffs;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers.Staffs
{
    /// <summary>
    /// RemoteService sets no Name here, unlike the School-named controllers in this document.
    /// </summary>
    [RemoteService(IsEnabled = true)]
    [Area("school")]
    [ControllerName("StaffPayStructure")]
    [Route("api/school/staff-pay-structures")]
    public class StaffPayStructureController : AbpController, IStaffPayStructuresAppService
    {
        private readonly IStaffPayStructuresAppService _staffPayStructuresAppService;

        public StaffPayStructureController(IStaffPayStructuresAppService staffPayStructuresAppService)
        {
            _staffPayStructuresAppService = staffPayStructuresAppService;
        }
        [HttpGet]
        public Task<PagedResultDto<StaffPayStructureWithNavigationPropertiesDto>> GetListAsync(GetStaffPayStructuresInput input)
        {
            return _staffPayStructuresAppService.GetListAsync(input);
        }

        /// <summary>
        /// Shares GetStaffPayStructuresInput with the list, so the same filter can be sent to both
        /// routes.
        /// </summary>
        [HttpGet]
        [Route("summary")]
        public Task<StaffPayStructureSummaryDto> GetSummaryAsync(GetStaffPayStructuresInput input)
        {
            return _staffPayStructuresAppService.GetSummaryAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<StaffPayStructureWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _staffPayStructuresAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<StaffPayStructureDto> GetAsync(Guid id)
        {
            return _staffPayStructuresAppService.GetAsync(id);
        }

        [HttpGet]
        [Route("staff-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetStaffLookupAsync(LookupRequestDto input)
        {
            return _staffPayStructuresAppService.GetStaffLookupAsync(input);
        }

        /// <summary>
        /// Returns LookupDto&lt;Guid&gt; pages with non-nullable ids, unlike the Guid? lookups in
        /// the pay structure pay unit controller.
        /// </summary>
        [HttpGet]
        [Route("pay-structure-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetPayStructureLookupAsync(LookupRequestDto input)
        {
            return _staffPayStructuresAppService.GetPayStructureLookupAsync(input);
        }

        [HttpPost]
        public virtual Task<StaffPayStructureDto> CreateAsync(StaffPayStructureCreateDto input)
        {
            return _staffPayStructuresAppService.CreateAsync(input);
        }

        /// <summary>
        /// Returns a bare string from the service rather than a DTO; the service decides what it
        /// holds.
        /// </summary>
        [HttpPost]
        [Route("annual-pay-plan")]
        public virtual Task<string> CreateAnnualPayPlanAsync(StaffAnnualPayPlanCreateDto input)
        {
            return _staffPayStructuresAppService.CreateAnnualPayPlanAsync(input);
        }

        /// <summary>
        /// Updating uses POST on its own literal path instead of PUT on {id}, so the plan to change
        /// must be identified inside StaffAnnualPayPlanUpdateDto.
        /// </summary>
        [HttpPost]
        [Route("update-annual-pay-plan")]
        public virtual Task<string> UpdateAnnualPayPlanAsync(StaffAnnualPayPlanUpdateDto input)
        {
            return _staffPayStructuresAppService.UpdateAnnualPayPlanAsync(input);
        }

        /// <summary>
        /// This GET takes StaffAnnualPayPlanCreateDto, so the plan fields are bound from request
        /// values such as the query string rather than a body; the decimal estimate comes back as
        /// is.
        /// </summary>
        [HttpGet]
        [Route("estimated-annual-pay-amount")]
        public Task<decimal> GetEstimatedAnnualPayAmountAsync(StaffAnnualPayPlanCreateDto input)
        {
            return _staffPayStructuresAppService.GetEstimatedAnnualPayAmountAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<StaffPayStructureDto> UpdateAsync(Guid id, StaffPayStructureUpdateDto input)
        {
            return _staffPayStructuresAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _staffPayStructuresAppService.DeleteAsync(id);
        }
    }
}
