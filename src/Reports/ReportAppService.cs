/*
 * Builds the module's reports from the batch records, trays and tray lines. The ZL report filters
 * records and spreads the planned and actual amounts of their tray lines into per-material columns
 * by reflection; the sum report groups those same rows and adds them up. The cube, material and
 * alarm reports total ActualCube, Actual or record counts over the last seven days or over the
 * current year, quarter, month and day, which CurrentPeriods gives as half-open ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Enums;
using Zalvotia.Ics.Mix.Reports.Dtos;

namespace Zalvotia.Ics.Mix.Reports;

public class ReportAppService : IReportAppService, ITransientDependency
{
    /// <summary>
    /// A tray line's Material and the suffix of its columns: JiHua (planned, Design) and ShiJi (actual, Actual).
    /// Other materials fill no column.
    /// </summary>
    private static readonly Dictionary<string, string> MaterialColumns = new()
    {
        ["P042.5"] = "P0425", ["P052.5"] = "P0525", ["粉煤灰"] = "Fmh", ["机制砂"] = "ShaJZS", ["海砂"] = "ShaHS",
        ["碎石1"] = "SuiShi4", ["碎石2"] = "SuiShi9", ["碎石3"] = "SuiShi19", ["聚酸醚"] = "Jsj", ["萘系"] = "Snj"
    };

    private readonly MixDbContext _dbContext;

    public ReportAppService(MixDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    /// <summary>
    /// A row per filtered record, by Btime, with its client's name and the sums of its tray lines per material.
    /// </summary>
    public async Task<ListResultDto<ZLReportDto>> GetZLReportAsync(ZLReportRequestInputDto input)
    {
        // Only composed here: the filter runs twice, in the tray line join and in the ordered
        // record list. An unset StartTime or EndTime is default(DateTime), so no bound; EndTime is
        // inclusive, and one with no time of day excludes the rest of that day.
        var records = _dbContext.MixRecords
            .WhereIf(input.StartTime != default, record => record.Btime >= input.StartTime)
            .WhereIf(input.EndTime != default, record => record.Btime <= input.EndTime)
            .WhereIf(input.ClientId.HasValue, record => record.ClientId == input.ClientId)
            .WhereIf(!string.IsNullOrEmpty(input.ConcreteStrength), record => record.ConcreteStrength == input.ConcreteStrength)
            .WhereIf(!string.IsNullOrEmpty(input.ProjectName), record => record.ProjectName.Contains(input.ProjectName))
            .WhereIf(!string.IsNullOrEmpty(input.CustomerName), record => record.CustomerName.Contains(input.CustomerName))
            .WhereIf(!string.IsNullOrEmpty(input.UseArea), record => record.UseArea.Contains(input.UseArea));
        // Soft-deleted clients are filtered out, so their records get a null ClientName.
        var clientNames = await _dbContext.MixClients.ToDictionaryAsync(client => client.Id, client => client.Name);
        // Only lines of known materials, on trays of filtered records, are loaded, keyed by
        // RecordId.
        var lines = (await (from detail in _dbContext.MixTrayDetails
                join tray in _dbContext.MixTrays on detail.TrayId equals tray.Id
                join record in records on tray.RecordId equals record.Id
                where MaterialColumns.Keys.Contains(detail.Material)
                select new { tray.RecordId, detail.Material, detail.Design, detail.Actual })
            .ToListAsync()).ToLookup(line => line.RecordId);

        var rows = new List<ZLReportDto>();
        foreach (var record in await records.OrderBy(record => record.Btime).ToListAsync())
        {
            var row = record.ToZLReport();
            row.ClientName = clientNames.GetValueOrDefault(record.ClientId);
            // A record with no lines gets an empty sequence from the lookup. A P042.5 line with
            // Design 2 and Actual 1.8 adds 2 to JiHuaP0425 and 1.8 to ShiJiP0425, so lines of the
            // same material across trays add up.
            foreach (var line in lines[record.Id])
            {
                Add(row, "JiHua" + MaterialColumns[line.Material], line.Design);
                Add(row, "ShiJi" + MaterialColumns[line.Material], line.Actual);
            }

            rows.Add(row);
        }

        return new ListResultDto<ZLReportDto>(rows);
    }

    /// <summary>
    /// The ZL rows of the same filter, grouped by client, customer, project, use area and strength, with
    /// CurCarNum and the material columns summed.
    /// </summary>
    public async Task<ListResultDto<SumReportDto>> GetSumReportAsync(SumReportRequestInputDto input)
    {
        // Each double property of SumReportDto must have a double property of the same name on
        // ZLReportDto, which is read below.
        var amounts = typeof(SumReportDto).GetProperties().Where(property => property.PropertyType == typeof(double)).ToList();
        // Reusing the ZL report keeps the filter and the material sums of both reports the same.
        var rows = (await GetZLReportAsync(input.ToZLReportInput())).Items
            .GroupBy(row => (row.ClientName, row.CustomerName, row.ProjectName, row.UseArea, row.ConcreteStrength))
            .Select(group =>
            {
                // The first row seeds the group's sum and every later row is added to it; three
                // rows with CurCarNum 2, 3 and 1 give 6.
                var sum = group.First().ToSumReport();
                foreach (var row in group.Skip(1))
                {
                    amounts.ForEach(amount => Add(sum, amount.Name, (double)typeof(ZLReportDto).GetProperty(amount.Name).GetValue(row)));
                }

                return sum;
            });
        return new ListResultDto<SumReportDto>(rows.ToList());
    }

    /// <summary>
    /// The six days before today and today, oldest first, each with the ActualCube of the records begun on it.
    /// </summary>
    public async Task<ListResultDto<ActualCubeReportDto>> GetActualCubeReportAsync()
    {
        var today = DateTime.Today;
        var points = new List<ActualCubeReportDto>();
        // Seven days, each queried on its own over [day, day + 1) of local time.
        for (var day = today.AddDays(-6); day <= today; day = day.AddDays(1))
        {
            points.Add(new ActualCubeReportDto { Time = day, Cube = await SumActualCubeAsync((day, day.AddDays(1))) });
        }

        return new ListResultDto<ActualCubeReportDto>(points);
    }

    public async Task<MixSumActualCubeDto> GetSumActualCubeAsync()
    {
        // Indexes 0 to 3 are year, quarter, month and day.
        var periods = CurrentPeriods();
        return new MixSumActualCubeDto
        {
            All = await _dbContext.MixRecords.SumAsync(record => record.ActualCube),
            Year = await SumActualCubeAsync(periods[0]),
            Quarter = await SumActualCubeAsync(periods[1]),
            Month = await SumActualCubeAsync(periods[2]),
            Day = await SumActualCubeAsync(periods[3])
        };
    }

    /// <summary>
    /// Actual per material over all tray lines, and over those whose tray began in the current periods.
    /// </summary>
    public async Task<ListResultDto<MaterialReportAsyncDto>> GetMaterialReportAsync()
    {
        // A left join: a line with no matching tray keeps a null Btime, so it counts in All but in
        // no period. Every line is loaded and summed in memory.
        var lines = await (from detail in _dbContext.MixTrayDetails
            join tray in _dbContext.MixTrays on detail.TrayId equals tray.Id into trays
            from tray in trays.DefaultIfEmpty()
            select new { detail.Material, detail.Actual, Btime = (DateTime?)tray.Btime }).ToListAsync();
        var periods = CurrentPeriods();
        var rows = lines.GroupBy(line => line.Material).OrderBy(group => group.Key).Select(group => new MaterialReportAsyncDto
        {
            Material = group.Key,
            All = group.Sum(line => line.Actual),
            Year = group.Where(line => In(line.Btime, periods[0])).Sum(line => line.Actual),
            Quarter = group.Where(line => In(line.Btime, periods[1])).Sum(line => line.Actual),
            Month = group.Where(line => In(line.Btime, periods[2])).Sum(line => line.Actual),
            Today = group.Where(line => In(line.Btime, periods[3])).Sum(line => line.Actual)
        });
        return new ListResultDto<MaterialReportAsyncDto>(rows.ToList());
    }

    public async Task<MixAlarmLevelReportDto> GetAlarmLevelReportAsync()
    {
        // Five separate counts; All also counts any AlarmLevel value outside the four named ones.
        var records = _dbContext.MixRecords;
        return new MixAlarmLevelReportDto
        {
            All = await records.CountAsync(),
            AlarmHG = await records.CountAsync(record => record.AlarmLevel == MixAlarmLevel.HG),
            AlarmC = await records.CountAsync(record => record.AlarmLevel == MixAlarmLevel.C),
            AlarmZ = await records.CountAsync(record => record.AlarmLevel == MixAlarmLevel.Z),
            AlarmG = await records.CountAsync(record => record.AlarmLevel == MixAlarmLevel.G)
        };
    }

    /// <summary>
    /// The current year, quarter, month and day, each from its start up to the next one's.
    /// </summary>
    private static (DateTime From, DateTime To)[] CurrentPeriods()
    {
        var today = DateTime.Today;
        var year = new DateTime(today.Year, 1, 1);
        // Integer division finds the quarter: in month 8, (8 - 1) / 3 * 3 = 6, so the quarter
        // starts on July 1 and the month on August 1.
        var quarter = year.AddMonths((today.Month - 1) / 3 * 3);
        var month = year.AddMonths(today.Month - 1);
        return new[] { (year, year.AddYears(1)), (quarter, quarter.AddMonths(3)), (month, month.AddMonths(1)), (today, today.AddDays(1)) };
    }

    private static bool In(DateTime? time, (DateTime From, DateTime To) period)
    {
        // A null time compares false, so it falls in no period; the end is exclusive.
        return time >= period.From && time < period.To;
    }

    private Task<double> SumActualCubeAsync((DateTime From, DateTime To) period)
    {
        // The same half-open range as In, evaluated in the database.
        return _dbContext.MixRecords.Where(record => record.Btime >= period.From && record.Btime < period.To).SumAsync(record => record.ActualCube);
    }

    private static void Add(object row, string column, double amount)
    {
        // The column must name a writable double property of the row's type; the amount is added
        // to its current value.
        var property = row.GetType().GetProperty(column);
        property.SetValue(row, (double)property.GetValue(row) + amount);
    }
}
