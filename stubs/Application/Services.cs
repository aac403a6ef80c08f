// Stand-in for ABP's Volo.Abp.Ddd.Application.Contracts package (Volo.Abp.Application.Services): the app service interfaces the module implements.
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Volo.Abp.Application.Services;

/// <summary>
/// Unlike ABP's interface, this stub does not extend IApplicationService.
/// </summary>
public interface IReadOnlyAppService<TDto, in TKey, in TGetListInput>
{
    Task<TDto> GetAsync(TKey id);

    Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input);
}

public interface ICrudAppService<TDto, in TKey, in TGetListInput, in TCreateInput, in TUpdateInput>
    : IReadOnlyAppService<TDto, TKey, TGetListInput>
{
    Task<TDto> CreateAsync(TCreateInput input);

    Task<TDto> UpdateAsync(TKey id, TUpdateInput input);

    Task DeleteAsync(TKey id);
}
