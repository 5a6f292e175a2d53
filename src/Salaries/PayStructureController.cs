/*
 * Serves pay structures over HTTP under api/school/pay-structures, forwarding list, get, create,
 * update, delete and copy calls unchanged to the injected IPayStructureAppService that it also
 * implements. The controller keeps no state besides that service, so every rule and error comes
 * from it.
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
    [ControllerName("PayStructure")]
    [Route("api/school/pay-structures")]
    public class PayStructureController : AbpController, IPayStructureAppService
    {
        private readonly IPayStructureAppService _payStructureAppService;

        public PayStructureController(IPayStructureAppService payStructureAppService)
        {
            _payStructureAppService = payStructureAppService;
        }
        /// <summary>
        /// Unlike the other list actions here, this one returns plain PayStructureDto items without
        /// navigation properties; the filter input binds from request values such as the query
        /// string.
        /// </summary>
        [HttpGet]
        public virtual Task<PagedResultDto<PayStructureDto>> GetListAsync(GetPayStructuresInput input)
        {
            return _payStructureAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<PayStructureDto> GetAsync(Guid id)
        {
            return _payStructureAppService.GetAsync(id);
        }

        [HttpPost]
        public virtual Task<PayStructureDto> CreateAsync(PayStructureCreateDto input)
        {
            return _payStructureAppService.CreateAsync(input);
        }

        /// <summary>
        /// The id comes from the route and the changes from the input; both go to the service
        /// together, and the controller does not compare them.
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        public virtual Task<PayStructureDto> UpdateAsync(Guid id, PayStructureUpdateDto input)
        {
            return _payStructureAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _payStructureAppService.DeleteAsync(id);
        }

        /// <summary>
        /// Copy is exposed as a GET even though it creates a pay structure, so a repeated request
        /// repeats the copy. It returns no body, so the caller gets no new id.
        /// </summary>
        [HttpGet]
        [Route("copy/{id}")]
        public virtual Task CopyAsync(Guid id)
        {
            return _payStructureAppService.CopyAsync(id);
        }
    }
}
