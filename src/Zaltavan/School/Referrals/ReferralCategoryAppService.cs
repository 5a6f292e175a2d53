/*
 * Serves plain CRUD for referral categories entirely from the SchoolAppService base, with one DTO
 * for both list and detail.
 */
using System;

namespace Zaltavan.School.Referrals;

public class ReferralCategoryAppService(IServiceProvider services)
    : SchoolAppService<ReferralCategory, ReferralCategoryDto, ReferralCategoryDto, GetReferralCategoriesInput, ReferralCategoryCreateDto, ReferralCategoryUpdateDto>(services), IReferralCategoryAppService
{
}
