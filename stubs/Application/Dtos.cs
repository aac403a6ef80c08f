// Stand-in for ABP's Volo.Abp.Ddd.Application.Contracts package (Volo.Abp.Application.Dtos): the DTO bases the module uses.
using System;
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos;

[Serializable]
public class EntityDto<TKey>
{
    public TKey Id { get; set; }
}

[Serializable]
public class FullAuditedEntityDto<TKey> : EntityDto<TKey>
{
    public DateTime CreationTime { get; set; }
    public DateTime? LastModificationTime { get; set; }
    public bool IsDeleted { get; set; }
    public DateTime? DeletionTime { get; set; }
}

[Serializable]
public class PagedAndSortedResultRequestDto
{
    public int SkipCount { get; set; }
    public int MaxResultCount { get; set; } = 10;
    public string Sorting { get; set; }
}

[Serializable]
public class ListResultDto<T>
{
    /// <summary>
    /// Null until set in this stub; ABP's ListResultDto returns an empty list instead.
    /// </summary>
    public IReadOnlyList<T> Items { get; set; }

    public ListResultDto()
    {
    }

    public ListResultDto(IReadOnlyList<T> items)
    {
        Items = items;
    }
}

[Serializable]
public class PagedResultDto<T> : ListResultDto<T>
{
    public long TotalCount { get; set; }

    public PagedResultDto()
    {
    }

    public PagedResultDto(long totalCount, IReadOnlyList<T> items) : base(items)
    {
        TotalCount = totalCount;
    }
}
