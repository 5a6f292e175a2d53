/*
 * Contact CRUD comes from the generic base; the student lookup is keyed by Guid? to match the
 * optional StudentId on ContactPerson.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;
using Zaltavan.School.Students;

namespace Zaltavan.School.Contacts;

public class ContactPersonAppService(IServiceProvider services)
    : SchoolAppService<ContactPerson, ContactPersonDto, ContactPersonWithNavigationPropertiesDto, GetContactPersonsInput, ContactPersonCreateDto, ContactPersonUpdateDto>(services), IContactPersonAppService
{
    public Task<PagedResultDto<LookupDto<Guid?>>> GetStudentLookupAsync(LookupRequestDto input) => LookupAsync<Student, Guid?>(input);
}
