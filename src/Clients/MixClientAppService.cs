using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Mix.Clients.Dtos;
using Zalvotia.Ics.Mix.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.Clients;

public class MixClientAppService : IMixClientAppService, ITransientDependency
{
    private readonly MixDbContext _dbContext;

    public MixClientAppService(MixDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<MixClientDto> GetAsync(Guid id)
    {
        return (await _dbContext.MixClients.GetAsync(id)).ToDto();
    }

    public Task<PagedResultDto<MixClientDto>> GetListAsync(PagedAndSortedResultRequestDto input)
    {
        return _dbContext.MixClients.ToPagedResultAsync(input, "CreationTime desc", MixMapper.ToDto);
    }

    public async Task<MixClientDto> CreateAsync(CreateUpdateMixClientDto input)
    {
        var client = input.ToEntity();
        client.CreationTime = DateTime.Now;
        _dbContext.MixClients.Add(client);
        await _dbContext.SaveChangesAsync();
        return client.ToDto();
    }

    public async Task<MixClientDto> UpdateAsync(Guid id, CreateUpdateMixClientDto input)
    {
        var client = await _dbContext.MixClients.GetAsync(id);
        input.ApplyTo(client);
        client.LastModificationTime = DateTime.Now;
        await _dbContext.SaveChangesAsync();
        return client.ToDto();
    }

    /// <summary>
    /// Soft delete: the row stays, marked IsDeleted, and the query filter hides it.
    /// </summary>
    public async Task DeleteAsync(Guid id)
    {
        var client = await _dbContext.MixClients.FirstOrDefaultAsync(client => client.Id == id);
        if (client == null)
        {
            return;
        }

        client.IsDeleted = true;
        client.DeletionTime = DateTime.Now;
        await _dbContext.SaveChangesAsync();
    }

    public async Task<ListResultDto<MixClientDto>> GetAllListAsync()
    {
        return (await _dbContext.MixClients.OrderBy(client => client.Name).ToListAsync()).ToListResult(MixMapper.ToDto);
    }
}
