/*
 * Term service on the generic base whose only addition is the measure unit lookup, passed to
 * LookupAsync with a nullable Guid key.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Terms;

public class TermAppService(IServiceProvider services)
    : SchoolAppService<Term, TermDto, TermWithNavigationPropertiesDto, GetTermsInput, TermCreateDto, TermUpdateDto>(services), ITermAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetTermMeasureUnitLookupAsync(LookupRequestDto input) => LookupAsync<TermMeasureUnit, Guid?>(input);
}
