/*
 * Exposes staff annual cost records under api/school/staff-annual-costs and forwards every action
 * to the injected IStaffAnnualCostsAppService it also implements. Alongside create, read, update
 * and delete, it offers a summary over the same filter as the list, lookups for staff and fiscal
 * years, and a per-record cost sync. The controller adds no logic, so paging, totals and errors
 * all come from the service.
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
    [ControllerName("StaffAnnualCost")]
    [Route("api/school/staff-annual-costs")]
    public class StaffAnnualCostController : AbpController, IStaffAnnualCostsAppService
    {
        private readonly IStaffAnnualCostsAppService _staffAnnualCostsAppService;

        public StaffAnnualCostController(IStaffAnnualCostsAppService staffAnnualCostsAppService)
        {
            _staffAnnualCostsAppService = staffAnnualCostsAppService;
        }
        [HttpGet]
        public Task<PagedResultDto<StaffAnnualCostWithNavigationPropertiesDto>> GetListAsync(GetStaffAnnualCostsInput input)
        {
            return _staffAnnualCostsAppService.GetListAsync(input);
        }

        /// <summary>
        /// Takes the same GetStaffAnnualCostsInput as the list, so one filter can be sent to both
        /// routes.
        /// </summary>
        [HttpGet]
        [Route("summary")]
        public Task<StaffAnnualCostSummaryDto> GetSummaryAsync(GetStaffAnnualCostsInput input)
        {
            return _staffAnnualCostsAppService.GetSummaryAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<StaffAnnualCostWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _staffAnnualCostsAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<StaffAnnualCostDto> GetAsync(Guid id)
        {
            return _staffAnnualCostsAppService.GetAsync(id);
        }

        /// <summary>
        /// These lookups return LookupDto&lt;Guid&gt; with non-nullable ids, unlike the Guid?
        /// lookups on the pay item and staff controllers.
        /// </summary>
        [HttpGet]
        [Route("staff-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetStaffLookupAsync(LookupRequestDto input)
        {
            return _staffAnnualCostsAppService.GetStaffLookupAsync(input);
        }

        [HttpGet]
        [Route("fiscal-year-lookup")]
        public Task<PagedResultDto<LookupDto<Guid>>> GetFiscalYearLookupAsync(LookupRequestDto input)
        {
            return _staffAnnualCostsAppService.GetFiscalYearLookupAsync(input);
        }

        [HttpPost]
        public virtual Task<StaffAnnualCostDto> CreateAsync(StaffAnnualCostCreateDto input)
        {
            return _staffAnnualCostsAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<StaffAnnualCostDto> UpdateAsync(Guid id, StaffAnnualCostUpdateDto input)
        {
            return _staffAnnualCostsAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _staffAnnualCostsAppService.DeleteAsync(id);
        }

        /// <summary>
        /// This GET is keyed by the record id; each request reaches the service's sync, and its
        /// SyncCostResultDto comes back unchanged.
        /// </summary>
        [HttpGet]
        [Route("sync-cost/{id}")]
        public virtual Task<SyncCostResultDto> SyncCostAsync(Guid id)
        {
            return _staffAnnualCostsAppService.SyncCostAsync(id);
        }
    }
}
