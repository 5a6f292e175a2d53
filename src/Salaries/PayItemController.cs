/*
 * Exposes pay item reads, lookups and writes over HTTP under api/school/pay-items by implementing
 * IPayItemAppService itself and forwarding every action to the injected implementation of that
 * same interface. No action checks, reshapes or awaits anything; each returns the service's task
 * as is, so results, validation and errors all come from the service.
 */
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Zaltavan.School.Shared;
using Zaltavan.School.Salaries;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers.Salaries
{
    [RemoteService(IsEnabled = true, Name = "School")]
    [Area("school")]
    [ControllerName("PayItem")]
    [Route("api/school/pay-items")]
    public class PayItemController : AbpController, IPayItemAppService
    {
        /// <summary>
        /// The injected application service does all the work; the controller holds no other state.
        /// </summary>
        private readonly IPayItemAppService _payItemAppService;

        public PayItemController(IPayItemAppService payItemAppService)
        {
            _payItemAppService = payItemAppService;
        }
        /// <summary>
        /// With no Route of its own, this GET answers the bare base path, and the paged filter
        /// input is bound from request values such as the query string.
        /// </summary>
        [HttpGet]
        public Task<PagedResultDto<PayItemWithNavigationPropertiesDto>> GetListAsync(GetPayItemsInput input)
        {
            return _payItemAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<PayItemWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _payItemAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<PayItemDto> GetAsync(Guid id)
        {
            return _payItemAppService.GetAsync(id);
        }

        /// <summary>
        /// Literal segments like salary-lookup outrank the {id} template in route matching, so this
        /// path is never taken as an id; both lookups here return Guid? ids.
        /// </summary>
        [HttpGet]
        [Route("salary-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetSalaryLookupAsync(LookupRequestDto input)
        {
            return _payItemAppService.GetSalaryLookupAsync(input);
        }

        [HttpGet]
        [Route("pay-unit-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetPayUnitLookupAsync(LookupRequestDto input)
        {
            return _payItemAppService.GetPayUnitLookupAsync(input);
        }

        /// <summary>
        /// Returns the service's task unawaited, so any exception it raises reaches the MVC
        /// pipeline unchanged.
        /// </summary>
        [HttpPost]
        public virtual Task<PayItemDto> CreateAsync(PayItemCreateDto input)
        {
            return _payItemAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<PayItemDto> UpdateAsync(Guid id, PayItemUpdateDto input)
        {
            return _payItemAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _payItemAppService.DeleteAsync(id);
        }

    }
}
