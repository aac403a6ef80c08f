/*
 * Concrete strength service contract with ABP's standard create, read, update, delete and paged
 * list operations, sharing one input DTO for create and update.
 */
using Zalvotia.Ics.Mix.Clients.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;


namespace Zalvotia.Ics.Mix.Clients;

public interface IMixConcreteStrengthAppService :
    ICrudAppService<
    MixConcreteStrengthDto,
    Guid,
    PagedAndSortedResultRequestDto, //Used for paging/sorting
    CreateUpdateMixConcreteStrengthDto,
    CreateUpdateMixConcreteStrengthDto>
{
    /// <summary>
    /// Returns the entries as one list with no paging or sorting input.
    /// </summary>
    Task<ListResultDto<MixConcreteStrengthDto>> GetAllListAsync();
}
