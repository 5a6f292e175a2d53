/*
 * Serves attachments under api/school/attachments by delegating each action to
 * IAttachmentsAppService. Besides CRUD, it offers an Excel export and a download-token endpoint.
 * Unlike the other controllers here, which name their group School, its [RemoteService] attribute
 * carries no Name. Since it implements the service interface it wraps, its method list must match
 * that interface.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;
using Zaltavan.School.Attachments;
using Zaltavan.School.Shared;
using Zaltavan.School.Controllers;

namespace Zaltavan.School.Controllers.Attachments
{
    [RemoteService]
    [Area("school")]
    [ControllerName("Attachment")]
    [Route("api/school/attachments")]

    public class AttachmentController : AbpController, IAttachmentsAppService
    {
        private readonly IAttachmentsAppService _attachmentsAppService;

        public AttachmentController(IAttachmentsAppService attachmentsAppService)
        {
            _attachmentsAppService = attachmentsAppService;
        }

        [HttpGet]
        public virtual Task<PagedResultDto<AttachmentDto>> GetListAsync(GetAttachmentsInput input)
        {
            return _attachmentsAppService.GetListAsync(input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<AttachmentDto> GetAsync(Guid id)
        {
            return _attachmentsAppService.GetAsync(id);
        }

        [HttpPost]
        public virtual Task<AttachmentDto> CreateAsync(AttachmentCreateDto input)
        {
            return _attachmentsAppService.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<AttachmentDto> UpdateAsync(Guid id, AttachmentUpdateDto input)
        {
            return _attachmentsAppService.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _attachmentsAppService.DeleteAsync(id);
        }

        [HttpGet]
        [Route("as-excel-file")]
        public virtual Task<IRemoteStreamContent> GetListAsExcelFileAsync(AttachmentExcelDownloadDto input)
        {
            return _attachmentsAppService.GetListAsExcelFileAsync(input);
        }

        [HttpGet]
        [Route("download-token")]
        public Task<DownloadTokenResultDto> GetDownloadTokenAsync()
        {
            return _attachmentsAppService.GetDownloadTokenAsync();
        }
    }
}
