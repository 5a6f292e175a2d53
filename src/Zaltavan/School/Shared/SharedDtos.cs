/*
 * Types shared by the services: the CRUD interface that each entity service exposes, the lookup
 * request and result used by pickers, and file DTOs for exports kept in the cache.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zaltavan.School.Shared;

public interface ISchoolCrudAppService<TDto, TListItemDto, in TGetListInput, in TCreateDto, in TUpdateDto>
{
    Task<PagedResultDto<TListItemDto>> GetListAsync(TGetListInput input);

    Task<TDto> GetAsync(Guid id);

    Task<TDto> CreateAsync(TCreateDto input);

    Task<TDto> UpdateAsync(Guid id, TUpdateDto input);

    Task DeleteAsync(Guid id);
}

public class LookupDto<TKey>
{
    public TKey Id { get; set; }

    public string DisplayName { get; set; }
}

public class LookupRequestDto : PagedResultRequestDto
{
    public string Filter { get; set; }
}

public class FileDto
{
    public string FileName { get; set; }

    public string FileType { get; set; }

    /// <summary>
    /// Token under which SaveTempFileAsync stored the bytes, without the cache key prefix.
    /// </summary>
    public string FileToken { get; set; }
}

public class FileDownloadDto
{
    public string FileName { get; set; }

    public string FileType { get; set; }

    public byte[] FileBytes { get; set; }
}

public class DownloadTokenResultDto
{
    public string Token { get; set; }
}
