// Stands in for Volo.Abp.Application.Dtos (Volo.Abp.Ddd.Application.Contracts), which no registry serves.
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos;

public class EntityDto<TKey>
{
    public TKey Id { get; set; }
}

public class PagedResultDto<T>
{
    public long TotalCount { get; set; }

    public IReadOnlyList<T> Items { get; set; } = [];
}

public class PagedResultRequestDto
{
    public int SkipCount { get; set; }

    /// <summary>
    /// Unchecked here; ABP rejects values below 1 or over its cap.
    /// </summary>
    public int MaxResultCount { get; set; } = 10;
}

public class PagedAndSortedResultRequestDto : PagedResultRequestDto
{
    public string Sorting { get; set; }
}
