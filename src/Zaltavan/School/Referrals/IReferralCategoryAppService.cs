/*
 * Declares the referral category contract and its DTOs. The contract adds nothing to the shared
 * ISchoolCrudAppService. The DTOs are one read DTO for both list and detail, a create DTO whose
 * Name must not be blank, an identical update DTO and a paged free-text filter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Referrals;

public interface IReferralCategoryAppService : ISchoolCrudAppService<ReferralCategoryDto, ReferralCategoryDto, GetReferralCategoriesInput, ReferralCategoryCreateDto, ReferralCategoryUpdateDto>
{
}

public class ReferralCategoryDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class ReferralCategoryCreateDto
{
    [Required]
    public string Name { get; set; }
}

public class ReferralCategoryUpdateDto : ReferralCategoryCreateDto;

public class GetReferralCategoriesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
