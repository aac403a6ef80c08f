/*
 * Serves tray lines read-only: paged lists by Material from the base class, and the lines of one
 * record.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Records.Dtos;

namespace Zalvotia.Ics.Mix.Records;

public class MixTrayDetailAppService : MixReadOnlyAppService<MixTrayDetail, MixTrayDetailDto>, IMixTrayDetailAppService, ITransientDependency
{
    public MixTrayDetailAppService(MixDbContext dbContext) : base(dbContext, "Material", MixMapper.ToDto)
    {
    }

    /// <summary>
    /// The lines of every tray whose RecordId is recordId.
    /// </summary>
    public async Task<ListResultDto<MixTrayDetailDto>> GetListAsync(Guid recordId)
    {
        // Keeps a line only if some tray with its TrayId belongs to the record; no order is set,
        // and an unknown recordId gives an empty list.
        var details = await DbContext.MixTrayDetails
            .Where(detail => DbContext.MixTrays.Any(tray => tray.Id == detail.TrayId && tray.RecordId == recordId))
            .ToListAsync();
        return details.ToListResult(MixMapper.ToDto);
    }
}
