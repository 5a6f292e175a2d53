/*
 * Declares the referral settlement contract and its DTOs. It offers the shared CRUD, a lookup of
 * referrals to attach a settlement to, and a call that returns a FileDto for a filtered list. A
 * settlement records a name, amount and date against an optional referral, and create and update
 * share that shape.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Referrals;

public interface IReferralSettlementAppService : ISchoolCrudAppService<ReferralSettlementDto, ReferralSettlementWithNavigationPropertiesDto, GetReferralSettlementsInput, ReferralSettlementCreateDto, ReferralSettlementUpdateDto>
{
    Task<ReferralSettlementWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetReferralLookupAsync(LookupRequestDto input);

    Task<FileDto> GetListToExcelAsync(GetReferralSettlementsInput input);
}

public class ReferralSettlementDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public decimal Amount { get; set; }

    public DateTime SettlementDate { get; set; }

    public Guid? ReferralId { get; set; }
}

public class ReferralSettlementCreateDto
{
    [Required]
    public string Name { get; set; }

    public decimal Amount { get; set; }

    /// <summary>
    /// Not nullable, so a request that omits it carries DateTime.MinValue.
    /// </summary>
    public DateTime SettlementDate { get; set; }

    /// <summary>
    /// When this is null the settlement never counts toward any referral's settled total in the
    /// summary, because a null id never matches a referral id.
    /// </summary>
    public Guid? ReferralId { get; set; }
}

public class ReferralSettlementUpdateDto : ReferralSettlementCreateDto;

public class GetReferralSettlementsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? ReferralId { get; set; }
}

public class ReferralSettlementWithNavigationPropertiesDto
{
    public ReferralSettlementDto ReferralSettlement { get; set; }

    public ReferralDto Referral { get; set; }
}
