/*
 * Read-only tray service: the inherited get-by-id and paged list, plus an unpaged list selected by
 * a record id.
 */
using Zalvotia.Ics.Mix.Records.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Mix.Records;

public interface IMixTrayAppService : IReadOnlyAppService<MixTrayDto, Guid, PagedAndSortedResultRequestDto>
{
    Task<ListResultDto<MixTrayDto>> GetListAsync(Guid recordId);
}
