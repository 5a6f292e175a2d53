/*
 * Serves temporary files under api/school/temp-files through ITempFileAppService. Both actions
 * take the same FileDto describing the file. One returns the content as bytes in a DTO, and the
 * other returns it as a stream.
 */
using System.Threading.Tasks;
using Asp.Versioning;
using Microsoft.AspNetCore.Mvc;
using Zaltavan.School.Shared;
using Zaltavan.School.Storage;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Files.Controllers;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("File")]
[Route("api/school/temp-files")]
public class FileController : AbpController, ITempFileAppService
{
    private readonly ITempFileAppService _tempFileAppService;
    
    public FileController(ITempFileAppService tempFileAppService)
    {
        _tempFileAppService = tempFileAppService;
    }
    
    /// <summary>
    /// Awaits the service and returns the file with its contents loaded as bytes.
    /// </summary>
    [HttpGet]
    [Route("download-file-with-bytes")]
    public async Task<FileDownloadDto> GetFileWithBytesAsync(FileDto file)
    {
        return await _tempFileAppService.GetFileWithBytesAsync(file);
    }

    /// <summary>
    /// Returns the content as ABP's RemoteStreamContent, so it is streamed rather than held in a
    /// DTO.
    /// </summary>
    [HttpGet]
    [Route("download-file-with-stream")]
    public async Task<Volo.Abp.Content.RemoteStreamContent> GetFileWithStreamAsync(FileDto file)
    {
        return await _tempFileAppService.GetFileWithStreamAsync(file);
    }
}
