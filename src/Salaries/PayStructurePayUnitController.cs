/*
 * Maps the links between pay structures and pay units onto HTTP under
 * api/school/pay-structure-pay-units. The controller implements IPayStructurePayUnitsAppService
 * and passes each call to the injected service of that interface, so paging, validation and both
 * lookups are decided there. Reads come in two shapes: plain by id and with navigation properties.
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
    [ControllerName("PayStructurePayUnit")]
    [Route("api/school/pay-structure-pay-units")]
    public class PayStructurePayUnitController : AbpController, IPayStructurePayUnitsAppService
    {
        private readonly IPayStructurePayUnitsAppService _payStructurePayUnitsAppService;

        public PayStructurePayUnitController(IPayStructurePayUnitsAppService payStructurePayUnitsAppService)
        {
            _payStructurePayUnitsAppService = payStructurePayUnitsAppService;
        }
        /// <summary>
        /// Each list item carries its navigation properties, unlike GetAsync, which returns the
        /// bare PayStructurePayUnitDto.
        /// </summary>
        [HttpGet]
        public Task<PagedResultDto<PayStructurePayUnitWithNavigationPropertiesDto>> GetListAsync(GetPayStructurePayUnitsInput input)
        {
            return _payStructurePayUnitsAppService.GetListAsync(input);
        }

        /// <summary>
        /// The literal with-navigation-properties prefix keeps this two-segment path apart from the
        /// one-segment {id} route.
        /// </summary>
        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<PayStructurePayUnitWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _payStructurePayUnitsAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<PayStructurePayUnitDto> GetAsync(Guid id)
        {
            return _payStructurePayUnitsAppService.GetAsync(id);
        }

        /// <summary>
        /// Both lookups return pages of LookupDto&lt;Guid?&gt;, the same id type as the pay item
        /// lookups, and their literal paths outrank {id} in route matching.
        /// </summary>
        [HttpGet]
        [Route("pay-unit-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetPayUnitLookupAsync(LookupRequestDto input)
        {
            return _payStructurePayUnitsAppService.GetPayUnitLookupAsync(input);
        }

        [HttpGet]
        [Route("pay-structure-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetPayStructureLookupAsync(LookupRequestDto input)
        {
            return _payStructurePayUnitsAppService.GetPayStructureLookupAsync(input);
        }

        /// <summary>
        /// Virtual, like the other write and single-get actions, so a subclass can override it; the
        /// list and lookup actions are not virtual.
        /// </summary>
        [HttpPost]
        public virtual Task<PayStructurePayUnitDto> CreateAsync(PayStructurePayUnitCreateDto input)
        {
            return _payStructurePayUnitsAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<PayStructurePayUnitDto> UpdateAsync(Guid id, PayStructurePayUnitUpdateDto input)
        {
            return _payStructurePayUnitsAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _payStructurePayUnitsAppService.DeleteAsync(id);
        }

    }
}
