/*
 * Both download paths share one private read that looks the file's token up in the cache. The
 * bytes path copies the name and type into a DTO beside the content, and the stream path wraps the
 * same bytes in a memory stream labelled with that name and type.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Content;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Storage;

/// <summary>Gives back an export that SaveTempFileAsync kept, by its FileToken.</summary>
public class TempFileAppService(IServiceProvider services) : SchoolAppService(services), ITempFileAppService
{
    public async Task<FileDownloadDto> GetFileWithBytesAsync(FileDto file)
    {
        return new FileDownloadDto { FileName = file.FileName, FileType = file.FileType, FileBytes = await ReadAsync(file) };
    }

    public async Task<RemoteStreamContent> GetFileWithStreamAsync(FileDto file)
    {
        // The whole file is already in memory as an array before the stream is made, so streaming
        // saves no memory here.
        return new RemoteStreamContent(new MemoryStream(await ReadAsync(file)), file.FileName, file.FileType);
    }

    private async Task<byte[]> ReadAsync(FileDto file)
    {
        // The cache key is TempFilePrefix plus the token; a null answer from the cache becomes a
        // UserFriendlyException, so a token that is unknown or no longer cached reaches the caller
        // as a user-facing error.
        return await Cache.GetAsync(TempFilePrefix + file.FileToken)
               ?? throw new UserFriendlyException("The file is not found or has expired.");
    }
}
