using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore;

public static class MixQueryableExtensions
{
    /// <summary>
    /// The entity with the given Id, through the query filters; EntityNotFoundException when there is none.
    /// </summary>
    public static async Task<TEntity> GetAsync<TEntity>(this IQueryable<TEntity> query, Guid id)
    {
        return await query.FirstOrDefaultAsync(entity => EF.Property<Guid>(entity, "Id") == id)
               ?? throw new EntityNotFoundException(typeof(TEntity), id);
    }

    /// <summary>
    /// Counts all rows, orders them by input.Sorting (dynamic LINQ) or else by defaultSorting, then pages them.
    /// </summary>
    public static async Task<PagedResultDto<TDto>> ToPagedResultAsync<TEntity, TDto>(this IQueryable<TEntity> query,
        PagedAndSortedResultRequestDto input, string defaultSorting, Func<TEntity, TDto> map)
    {
        var totalCount = await query.CountAsync();
        var entities = await query
            .OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? defaultSorting : input.Sorting)
            .PageBy(input.SkipCount, input.MaxResultCount)
            .ToListAsync();
        return new PagedResultDto<TDto>(totalCount, entities.Select(map).ToList());
    }

    public static ListResultDto<TDto> ToListResult<TEntity, TDto>(this IEnumerable<TEntity> entities, Func<TEntity, TDto> map)
    {
        return new ListResultDto<TDto>(entities.Select(map).ToList());
    }
}
