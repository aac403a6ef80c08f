/*
 * Report queries of the Mix module. Two reports are filtered by their request inputs. Four
 * parameterless calls return actual cube series and sums, material amounts and alarm level counts.
 */
using Zalvotia.Ics.Mix.Reports.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;


namespace Zalvotia.Ics.Mix.Reports;

public interface IReportAppService 
{
    Task<ListResultDto<ZLReportDto>> GetZLReportAsync(ZLReportRequestInputDto input);

    Task<ListResultDto<SumReportDto>> GetSumReportAsync(SumReportRequestInputDto input);

    Task<ListResultDto<ActualCubeReportDto>> GetActualCubeReportAsync();

    Task<MixSumActualCubeDto> GetSumActualCubeAsync();

    Task<ListResultDto<MaterialReportAsyncDto>> GetMaterialReportAsync();

    Task<MixAlarmLevelReportDto> GetAlarmLevelReportAsync();
}
