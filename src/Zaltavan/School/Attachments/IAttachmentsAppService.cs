/*
 * Declares the attachment service contract: CRUD with the flat DTO also used as the navigation
 * DTO, a token request, and an Excel export whose input carries that token with the filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Attachments;

public interface IAttachmentsAppService : ISchoolCrudAppService<AttachmentDto, AttachmentDto, GetAttachmentsInput, AttachmentCreateDto, AttachmentUpdateDto>
{
    Task<IRemoteStreamContent> GetListAsExcelFileAsync(AttachmentExcelDownloadDto input);

    Task<DownloadTokenResultDto> GetDownloadTokenAsync();
}

public class AttachmentDto : EntityDto<Guid>
{
    public string FileName { get; set; }

    public string Url { get; set; }

    public string EntityType { get; set; }

    public Guid EntityId { get; set; }
}

public class AttachmentCreateDto
{
    [Required]
    public string FileName { get; set; }

    public string Url { get; set; }

    public string EntityType { get; set; }

    public Guid EntityId { get; set; }
}

public class AttachmentUpdateDto : AttachmentCreateDto;

public class GetAttachmentsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}

/// <summary>
/// Groups several attachment create DTOs under one EntityId.
/// </summary>
public class AttachmentCreateBulkDto
{
    public Guid EntityId { get; set; }

    public List<AttachmentCreateDto> Attachments { get; set; } = [];
}

/// <summary>
/// Not derived from the paged request type, so it carries no paging or sorting fields, only the
/// token and the filter text.
/// </summary>
public class AttachmentExcelDownloadDto
{
    public string DownloadToken { get; set; }

    public string FilterText { get; set; }
}
