using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Mix.Clients.Dtos;
using Zalvotia.Ics.Mix.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.Clients;

public class MixConcreteStrengthAppService : IMixConcreteStrengthAppService, ITransientDependency
{
    private readonly MixDbContext _dbContext;

    public MixConcreteStrengthAppService(MixDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<MixConcreteStrengthDto> GetAsync(Guid id)
    {
        return (await _dbContext.MixConcreteStrengths.GetAsync(id)).ToDto();
    }

    public Task<PagedResultDto<MixConcreteStrengthDto>> GetListAsync(PagedAndSortedResultRequestDto input)
    {
        return _dbContext.MixConcreteStrengths.ToPagedResultAsync(input, "Code", MixMapper.ToDto);
    }

    public async Task<MixConcreteStrengthDto> CreateAsync(CreateUpdateMixConcreteStrengthDto input)
    {
        var strength = input.ToEntity();
        _dbContext.MixConcreteStrengths.Add(strength);
        await _dbContext.SaveChangesAsync();
        return strength.ToDto();
    }

    public async Task<MixConcreteStrengthDto> UpdateAsync(Guid id, CreateUpdateMixConcreteStrengthDto input)
    {
        var strength = await _dbContext.MixConcreteStrengths.GetAsync(id);
        input.ApplyTo(strength);
        await _dbContext.SaveChangesAsync();
        return strength.ToDto();
    }

    public async Task DeleteAsync(Guid id)
    {
        await _dbContext.MixConcreteStrengths.Where(strength => strength.Id == id).ExecuteDeleteAsync();
    }

    public async Task<ListResultDto<MixConcreteStrengthDto>> GetAllListAsync()
    {
        return (await _dbContext.MixConcreteStrengths.OrderBy(strength => strength.Code).ToListAsync()).ToListResult(MixMapper.ToDto);
    }
}
