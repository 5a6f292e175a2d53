/*
 * Serves an Excel export of attachments guarded by short-lived download tokens: a caller first
 * gets a token, which is stored in the distributed cache for one minute, then passes it to the
 * export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Distributed;
using Volo.Abp;
using Volo.Abp.Content;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Attachments;

public class AttachmentsAppService(IServiceProvider services)
    : SchoolAppService<Attachment, AttachmentDto, AttachmentDto, GetAttachmentsInput, AttachmentCreateDto, AttachmentUpdateDto>(services), IAttachmentsAppService
{
    private const string DownloadTokenPrefix = "AttachmentDownloadToken:";

    public async Task<IRemoteStreamContent> GetListAsExcelFileAsync(AttachmentExcelDownloadDto input)
    {
        // Only presence is checked, and the entry is not removed, so one token works for any
        // number of downloads until it expires.
        if (await Cache.GetStringAsync(DownloadTokenPrefix + input.DownloadToken) == null)
        {
            throw new UserFriendlyException("Invalid download token: " + input.DownloadToken);
        }
        var attachments = await Filter(Db.Attachments, input).ToListAsync();
        return new RemoteStreamContent(new MemoryStream(ToExcel(attachments.Adapt<List<AttachmentDto>>())), "Attachments.xlsx", ExcelFileType);
    }

    public async Task<DownloadTokenResultDto> GetDownloadTokenAsync()
    {
        // Format N gives 32 hex digits without hyphens; the prefix keeps these keys apart from
        // other cache entries.
        var token = Guid.NewGuid().ToString("N");
        await Cache.SetStringAsync(DownloadTokenPrefix + token, token,
            new DistributedCacheEntryOptions { AbsoluteExpirationRelativeToNow = TimeSpan.FromMinutes(1) });
        return new DownloadTokenResultDto { Token = token };
    }
}
