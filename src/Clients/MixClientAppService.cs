/*
 * Manages clients: paged reads come from MixReadOnlyAppService, and this class adds create,
 * update, soft delete and an unpaged list, each saving through the shared MixDbContext. The client
 * query filter hides soft-deleted rows from every read.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Mix.Clients.Dtos;
using Zalvotia.Ics.Mix.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.Clients;

public class MixClientAppService : MixReadOnlyAppService<MixClient, MixClientDto>, IMixClientAppService, ITransientDependency
{
    /// <summary>
    /// The default sort is a dynamic LINQ string, newest first.
    /// </summary>
    public MixClientAppService(MixDbContext dbContext) : base(dbContext, "CreationTime desc", MixMapper.ToDto)
    {
    }

    public async Task<MixClientDto> CreateAsync(CreateUpdateMixClientDto input)
    {
        var client = input.ToEntity();
        client.CreationTime = DateTime.Now;
        DbContext.MixClients.Add(client);
        await DbContext.SaveChangesAsync();
        return client.ToDto();
    }

    public async Task<MixClientDto> UpdateAsync(Guid id, CreateUpdateMixClientDto input)
    {
        // An unknown or soft-deleted Id throws EntityNotFoundException, which the host answers
        // with 404.
        var client = await DbContext.MixClients.GetAsync(id);
        input.ApplyTo(client);
        client.LastModificationTime = DateTime.Now;
        await DbContext.SaveChangesAsync();
        return client.ToDto();
    }

    /// <summary>
    /// Soft delete: the row stays, marked IsDeleted, and the query filter hides it.
    /// </summary>
    public async Task DeleteAsync(Guid id)
    {
        var client = await DbContext.MixClients.FirstOrDefaultAsync(client => client.Id == id);
        if (client == null)
        {
            // An unknown or already deleted client is ignored, so repeating a delete changes
            // nothing.
            return;
        }

        client.IsDeleted = true;
        client.DeletionTime = DateTime.Now;
        await DbContext.SaveChangesAsync();
    }

    public async Task<ListResultDto<MixClientDto>> GetAllListAsync()
    {
        // Not paged: every client still visible, sorted by Name.
        return (await DbContext.MixClients.OrderBy(client => client.Name).ToListAsync()).ToListResult(MixMapper.ToDto);
    }
}
