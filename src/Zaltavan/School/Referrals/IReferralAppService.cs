/*
 * Declares the referral service contract and its DTOs. Besides the shared CRUD it offers lookups
 * for the student, user and category a referral can point to, and a settlement summary that takes
 * the same filter input as the list query. Create and update share one shape, and the navigation
 * result bundles a referral with its three related DTOs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Students;
using Zaltavan.School.Users;

namespace Zaltavan.School.Referrals;

public interface IReferralAppService : ISchoolCrudAppService<ReferralDto, ReferralWithNavigationPropertiesDto, GetReferralsInput, ReferralCreateDto, ReferralUpdateDto>
{
    Task<ReferralWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

    Task<PagedResultDto<LookupDto<Guid?>>> GetStudentLookupAsync(LookupRequestDto input);

    Task<PagedResultDto<LookupDto<Guid?>>> GetAppUserLookupAsync(LookupRequestDto input);

    /// <summary>
    /// Takes ReferralCategoryLookupRequestDto, which adds no members, so callers send the same
    /// fields as for the other lookups.
    /// </summary>
    Task<PagedResultDto<LookupDto<Guid?>>> GetReferralCategoryLookupAsync(ReferralCategoryLookupRequestDto input);

    Task<ReferralSettlementSummaryDto> GetSettlementSummaryAsync(GetReferralsInput input);
}

public class ReferralDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public decimal Amount { get; set; }

    public Guid? StudentId { get; set; }

    public Guid? AppUserId { get; set; }

    public Guid? ReferralCategoryId { get; set; }
}

public class ReferralCreateDto
{
    [Required]
    public string Name { get; set; }

    /// <summary>
    /// A plain decimal with no range attribute, so zero or negative amounts pass validation.
    /// </summary>
    public decimal Amount { get; set; }

    public Guid? StudentId { get; set; }

    public Guid? AppUserId { get; set; }

    public Guid? ReferralCategoryId { get; set; }
}

public class ReferralUpdateDto : ReferralCreateDto;

public class GetReferralsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? StudentId { get; set; }

    public Guid? AppUserId { get; set; }

    public Guid? ReferralCategoryId { get; set; }
}

public class ReferralWithNavigationPropertiesDto
{
    public ReferralDto Referral { get; set; }

    public StudentDto Student { get; set; }

    public AppUserDto AppUser { get; set; }

    public ReferralCategoryDto ReferralCategory { get; set; }
}

public class ReferralCategoryLookupRequestDto : LookupRequestDto;

/// <summary>
/// UnsettledAmount is TotalAmount minus SettledAmount. It goes negative when settlements exceed the
/// referral amounts, for example 150 against 200 gives -50.
/// </summary>
public class ReferralSettlementSummaryDto
{
    public decimal TotalAmount { get; set; }

    public decimal SettledAmount { get; set; }

    public decimal UnsettledAmount { get; set; }
}
