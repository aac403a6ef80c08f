/*
 * Manages concrete strength codes like the client service does, but with no audit times and a hard
 * delete; reads and paging come from MixReadOnlyAppService.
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

public class MixConcreteStrengthAppService : MixReadOnlyAppService<MixConcreteStrength, MixConcreteStrengthDto>, IMixConcreteStrengthAppService, ITransientDependency
{
    public MixConcreteStrengthAppService(MixDbContext dbContext) : base(dbContext, "Code", MixMapper.ToDto)
    {
    }

    public async Task<MixConcreteStrengthDto> CreateAsync(CreateUpdateMixConcreteStrengthDto input)
    {
        var strength = input.ToEntity();
        DbContext.MixConcreteStrengths.Add(strength);
        await DbContext.SaveChangesAsync();
        return strength.ToDto();
    }

    public async Task<MixConcreteStrengthDto> UpdateAsync(Guid id, CreateUpdateMixConcreteStrengthDto input)
    {
        // An unknown Id throws EntityNotFoundException, answered as 404 by the host.
        var strength = await DbContext.MixConcreteStrengths.GetAsync(id);
        input.ApplyTo(strength);
        await DbContext.SaveChangesAsync();
        return strength.ToDto();
    }

    public async Task DeleteAsync(Guid id)
    {
        // Deletes in the database directly, without loading the row; an unknown Id deletes nothing
        // and raises no error.
        await DbContext.MixConcreteStrengths.Where(strength => strength.Id == id).ExecuteDeleteAsync();
    }

    public async Task<ListResultDto<MixConcreteStrengthDto>> GetAllListAsync()
    {
        // Unpaged list of every code, in Code order.
        return (await DbContext.MixConcreteStrengths.OrderBy(strength => strength.Code).ToListAsync()).ToListResult(MixMapper.ToDto);
    }
}
