/*
 * Serves trays read-only: paged lists from the base class and the trays of one record.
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

public class MixTrayAppService : MixReadOnlyAppService<MixTray, MixTrayDto>, IMixTrayAppService, ITransientDependency
{
    /// <summary>
    /// Paged lists default to Btime order.
    /// </summary>
    public MixTrayAppService(MixDbContext dbContext) : base(dbContext, "Btime", MixMapper.ToDto)
    {
    }

    public async Task<ListResultDto<MixTrayDto>> GetListAsync(Guid recordId)
    {
        // An unknown recordId gives an empty list, not a 404.
        var trays = await DbContext.MixTrays.Where(tray => tray.RecordId == recordId).OrderBy(tray => tray.TrayIdx).ToListAsync();
        return trays.ToListResult(MixMapper.ToDto);
    }
}
