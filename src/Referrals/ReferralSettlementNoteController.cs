/*
 * Exposes referral settlement notes under api/school/referral-settlement-notes, passing every
 * request to an injected IReferralSettlementNoteAppService. The list and the
 * with-navigation-properties read return ReferralSettlementNoteWithNavigationPropertiesDto, and
 * GetAsync returns the plain note DTO. The referral-settlement-lookup route returns a page of
 * LookupDto<Guid?> for a LookupRequestDto. Create, update and delete each hand their id or DTO
 * straight to the service.
 */
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using Zaltavan.School.Referrals;
using Zaltavan.School.Shared;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Content;

namespace Zaltavan.School.Controllers.Referrals
{
    [RemoteService(Name = "School")]
    [Area("school")]
    [ControllerName("ReferralSettlementNote")]
    [Route("api/school/referral-settlement-notes")]

    public class ReferralSettlementNoteController : AbpController, IReferralSettlementNoteAppService
    {
        private readonly IReferralSettlementNoteAppService _referralSettlementNoteAppService;

        public ReferralSettlementNoteController(IReferralSettlementNoteAppService referralSettlementNoteAppService)
        {
            _referralSettlementNoteAppService = referralSettlementNoteAppService;
        }

        [HttpGet]
        public Task<PagedResultDto<ReferralSettlementNoteWithNavigationPropertiesDto>> GetListAsync(GetReferralSettlementNotesInput input)
        {
            return _referralSettlementNoteAppService.GetListAsync(input);
        }

        /// <summary>
        /// A GET to with-navigation-properties/{id} reaches this action. Sent as a single segment,
        /// the same id would reach GetAsync and return the plainer ReferralSettlementNoteDto.
        /// </summary>
        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<ReferralSettlementNoteWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _referralSettlementNoteAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<ReferralSettlementNoteDto> GetAsync(Guid id)
        {
            return _referralSettlementNoteAppService.GetAsync(id);
        }

        /// <summary>
        /// The literal referral-settlement-lookup segment is preferred over {id}, so it is never
        /// taken as a note id.
        /// </summary>
        [HttpGet]
        [Route("referral-settlement-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetReferralSettlementLookupAsync(LookupRequestDto input)
        {
            return _referralSettlementNoteAppService.GetReferralSettlementLookupAsync(input);
        }

        [HttpPost]

        public virtual Task<ReferralSettlementNoteDto> CreateAsync(ReferralSettlementNoteCreateDto input)
        {
            return _referralSettlementNoteAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<ReferralSettlementNoteDto> UpdateAsync(Guid id, ReferralSettlementNoteUpdateDto input)
        {
            return _referralSettlementNoteAppService.UpdateAsync(id, input);
        }

        /// <summary>
        /// Delete returns the service's Task with no value, and nothing here checks that the id
        /// exists.
        /// </summary>
        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _referralSettlementNoteAppService.DeleteAsync(id);
        }
    }
}
