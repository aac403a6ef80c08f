/*
 * Base for the module's app services: a subclass passes its default sort and its entity-to-DTO
 * map, and gets GetAsync and GetListAsync over the matching DbSet.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Mix.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix;

/// <summary>
/// Get and the paged, sorted list that every app service of the module answers alike.
/// </summary>
public abstract class MixReadOnlyAppService<TEntity, TDto> where TEntity : class
{
    /// <summary>
    /// Shared with subclasses, which write through it and save their own changes.
    /// </summary>
    protected readonly MixDbContext DbContext;
    /// <summary>
    /// Dynamic LINQ order used when a list request gives no Sorting.
    /// </summary>
    private readonly string _defaultSorting;
    private readonly Func<TEntity, TDto> _map;

    protected MixReadOnlyAppService(MixDbContext dbContext, string defaultSorting, Func<TEntity, TDto> map)
    {
        DbContext = dbContext;
        _defaultSorting = defaultSorting;
        _map = map;
    }

    public async Task<TDto> GetAsync(Guid id)
    {
        return _map(await DbContext.Set<TEntity>().GetAsync(id));
    }

    public Task<PagedResultDto<TDto>> GetListAsync(PagedAndSortedResultRequestDto input)
    {
        return DbContext.Set<TEntity>().ToPagedResultAsync(input, _defaultSorting, _map);
    }
}
