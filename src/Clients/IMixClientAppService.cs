/*
 * Client service contract with ABP's standard create, read, update, delete and paged list
 * operations, using one input DTO for both create and update.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Mix.Clients.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;


namespace Zalvotia.Ics.Mix.Clients;

public interface IMixClientAppService :
    ICrudAppService<
    MixClientDto,
    Guid,
    PagedAndSortedResultRequestDto, //Used for paging/sorting
    CreateUpdateMixClientDto,
    CreateUpdateMixClientDto>
{
    /// <summary>
    /// Returns the clients as one list with no paging or sorting input.
    /// </summary>
    Task<ListResultDto<MixClientDto>> GetAllListAsync();
}
