/*
 * Contract for reading back a kept temporary export by its token, either as bytes or as a stream.
 */
using System.Threading.Tasks;
using Volo.Abp.Content;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Storage;

public interface ITempFileAppService
{
    Task<FileDownloadDto> GetFileWithBytesAsync(FileDto file);

    Task<RemoteStreamContent> GetFileWithStreamAsync(FileDto file);
}
