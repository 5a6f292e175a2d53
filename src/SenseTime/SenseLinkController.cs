/*
 * Passes three SenseLink calls through to the injected ISenseLinkAppService under
 * api/school/sense-link and returns its raw JsonDocument results. The response shape is whatever
 * that service produces rather than a typed DTO.
 */
using System.Text.Json;
using System.Threading.Tasks;
using Asp.Versioning;
using Zaltavan.School.Shared;
using Zaltavan.School.SenseTime;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers.SenseTime
{
    [RemoteService(IsEnabled = true, Name = "School")]
    [Area("school")]
    [ControllerName("SenseLink")]
    [Route("api/school/sense-link")]
    public class SenseLinkController : AbpController, ISenseLinkAppService
    {
        private readonly ISenseLinkAppService _senseLinkAppService;

        public SenseLinkController(ISenseLinkAppService senseLinkAppService)
        {
            _senseLinkAppService = senseLinkAppService;
        }
        /// <summary>
        /// Takes no input, and because the controller caches nothing, every request asks the
        /// service afresh.
        /// </summary>
        [HttpGet]
        [Route("company-info")]
        public Task<JsonDocument> GetCompanyInfoAsync()
        {
            return _senseLinkAppService.GetCompanyInfoAsync();
        }

        [HttpGet]
        [Route("users")]
        public Task<JsonDocument> GetUsersAsync(GetUsersInput input)
        {
            return _senseLinkAppService.GetUsersAsync(input);
        }

        /// <summary>
        /// This is the only POST here; its bound input goes to the service unchanged.
        /// </summary>
        [HttpPost]
        [Route("move-in-black")]
        public Task<JsonDocument> MoveInBlackAsync(MoveInBlackInput input)
        {
            return _senseLinkAppService.MoveInBlackAsync(input);
        }

    }
}
