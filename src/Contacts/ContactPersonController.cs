/*
 * Routes contact-person requests under api/school/contact-persons to an injected
 * IContactPersonAppService, with one action per interface method. The list and the
 * with-navigation-properties read return ContactPersonWithNavigationPropertiesDto, while GetAsync
 * returns the plain ContactPersonDto. The export-to-excel route returns a FileDto from the service
 * and takes the same GetContactPersonsInput as the list. A student lookup completes the set, and
 * no action adds logic of its own.
 */
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using Zaltavan.School.Contacts;
using Zaltavan.School.Shared;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Content;

namespace Zaltavan.School.Controllers.Contacts
{
    [RemoteService(Name = "School")]
    [Area("school")]
    [ControllerName("ContactPerson")]
    [Route("api/school/contact-persons")]

    public class ContactPersonController : AbpController, IContactPersonAppService
    {
        private readonly IContactPersonAppService _contactPersonAppService;

        public ContactPersonController(IContactPersonAppService contactPersonAppService)
        {
            _contactPersonAppService = contactPersonAppService;
        }

        [HttpGet]
        public Task<PagedResultDto<ContactPersonWithNavigationPropertiesDto>> GetListAsync(GetContactPersonsInput input)
        {
            return _contactPersonAppService.GetListAsync(input);
        }

        /// <summary>
        /// Because this action shares GetContactPersonsInput with GetListAsync, a filter sent to
        /// the list can be sent here unchanged. The literal path outranks {id}, so export-to-excel
        /// is never bound as an id.
        /// </summary>
        [HttpGet]
        [Route("export-to-excel")]
        public Task<FileDto> GetListToExcelAsync(GetContactPersonsInput input)
        {
            return _contactPersonAppService.GetListToExcelAsync(input);
        }

        [HttpGet]
        [Route("with-navigation-properties/{id}")]
        public Task<ContactPersonWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return _contactPersonAppService.GetWithNavigationPropertiesAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<ContactPersonDto> GetAsync(Guid id)
        {
            return _contactPersonAppService.GetAsync(id);
        }

        /// <summary>
        /// Like the export route, student-lookup is a literal segment and is chosen over {id}. It
        /// returns a page of LookupDto&lt;Guid?&gt; items for the given LookupRequestDto.
        /// </summary>
        [HttpGet]
        [Route("student-lookup")]
        public Task<PagedResultDto<LookupDto<Guid?>>> GetStudentLookupAsync(LookupRequestDto input)
        {
            return _contactPersonAppService.GetStudentLookupAsync(input);
        }

        [HttpPost]

        public virtual Task<ContactPersonDto> CreateAsync(ContactPersonCreateDto input)
        {
            return _contactPersonAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<ContactPersonDto> UpdateAsync(Guid id, ContactPersonUpdateDto input)
        {
            return _contactPersonAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _contactPersonAppService.DeleteAsync(id);
        }
    }
}
