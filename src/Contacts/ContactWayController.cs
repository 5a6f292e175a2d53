/*
 * Publishes contact ways at api/school/contact-ways, with create, read, update, delete and a paged
 * list. Each action passes its id and input straight to the matching IContactWayAppService method
 * and returns that task. Not-found handling, validation and persistence are therefore whatever the
 * service does.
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
    [ControllerName("ContactWay")]
    [Route("api/school/contact-ways")]

    public class ContactWayController : AbpController, IContactWayAppService
    {
        /// <summary>
        /// The only state the controller holds; it is supplied through the constructor and never
        /// reassigned after it.
        /// </summary>
        private readonly IContactWayAppService _contactWayAppService;

        public ContactWayController(IContactWayAppService contactWayAppService)
        {
            _contactWayAppService = contactWayAppService;
        }

        [HttpGet]
        public virtual Task<PagedResultDto<ContactWayDto>> GetListAsync(GetContactWaysInput input)
        {
            return _contactWayAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<ContactWayDto> GetAsync(Guid id)
        {
            return _contactWayAppService.GetAsync(id);
        }

        [HttpPost]

        public virtual Task<ContactWayDto> CreateAsync(ContactWayCreateDto input)
        {
            return _contactWayAppService.CreateAsync(input);
        }

        /// <summary>
        /// Update takes the id from the route and the changes from ContactWayUpdateDto, and both go
        /// to the service together. Nothing here checks that the record exists first.
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        public virtual Task<ContactWayDto> UpdateAsync(Guid id, ContactWayUpdateDto input)
        {
            return _contactWayAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _contactWayAppService.DeleteAsync(id);
        }
    }
}
