using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Records.Dtos;

namespace Zalvotia.Ics.Mix.Records;

public class MixTrayAppService : IMixTrayAppService, ITransientDependency
{
    private readonly MixDbContext _dbContext;

    public MixTrayAppService(MixDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<MixTrayDto> GetAsync(Guid id)
    {
        return (await _dbContext.MixTrays.GetAsync(id)).ToDto();
    }

    public Task<PagedResultDto<MixTrayDto>> GetListAsync(PagedAndSortedResultRequestDto input)
    {
        return _dbContext.MixTrays.ToPagedResultAsync(input, "Btime", MixMapper.ToDto);
    }

    public async Task<ListResultDto<MixTrayDto>> GetListAsync(Guid recordId)
    {
        var trays = await _dbContext.MixTrays.Where(tray => tray.RecordId == recordId).OrderBy(tray => tray.TrayIdx).ToListAsync();
        return trays.ToListResult(MixMapper.ToDto);
    }
}
