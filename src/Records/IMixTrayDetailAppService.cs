/*
 * Read-only tray detail service: the inherited get-by-id and paged list, plus an unpaged list
 * taking a record id.
 */
using Zalvotia.Ics.Mix.Records.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Mix.Records;

public interface IMixTrayDetailAppService: IReadOnlyAppService<MixTrayDetailDto, Guid, PagedAndSortedResultRequestDto>
{

    Task<ListResultDto<MixTrayDetailDto>> GetListAsync(Guid recordId);
}
