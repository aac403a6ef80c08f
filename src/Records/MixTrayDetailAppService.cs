using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Records.Dtos;

namespace Zalvotia.Ics.Mix.Records;

public class MixTrayDetailAppService : IMixTrayDetailAppService, ITransientDependency
{
    private readonly MixDbContext _dbContext;

    public MixTrayDetailAppService(MixDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<MixTrayDetailDto> GetAsync(Guid id)
    {
        return (await _dbContext.MixTrayDetails.GetAsync(id)).ToDto();
    }

    public Task<PagedResultDto<MixTrayDetailDto>> GetListAsync(PagedAndSortedResultRequestDto input)
    {
        return _dbContext.MixTrayDetails.ToPagedResultAsync(input, "Material", MixMapper.ToDto);
    }

    /// <summary>
    /// The lines of every tray whose RecordId is recordId.
    /// </summary>
    public async Task<ListResultDto<MixTrayDetailDto>> GetListAsync(Guid recordId)
    {
        var details = await _dbContext.MixTrayDetails
            .Where(detail => _dbContext.MixTrays.Any(tray => tray.Id == detail.TrayId && tray.RecordId == recordId))
            .ToListAsync();
        return details.ToListResult(MixMapper.ToDto);
    }
}
