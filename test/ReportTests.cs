/*
 * Checks the report endpoints against one fixed data set. ReportData inserts three records for two
 * clients, each with one tray whose Btime matches the record and whose lines carry the material
 * amounts. xUnit builds it once as a class fixture, so every test reads the same rows. Period
 * figures are compared with the test's own clock.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Enums;
using Zalvotia.Ics.Mix.Records;
using Zalvotia.Ics.Mix.Reports.Dtos;

namespace Zalvotia.Ics.Mix.Tests;

/// <summary>
/// Line A's records today and six days ago, Line B's a year ago; each with a tray and its lines.
/// </summary>
public class ReportData : MixHost
{
    /// <summary>
    /// This is static so that the theory's format arguments can reach Line B's id.
    /// </summary>
    public static readonly Guid LineB = Guid.NewGuid();
    /// <summary>
    /// Today is one minute past midnight, so a time two minutes earlier falls on the previous day,
    /// which the time-range filter case needs.
    /// </summary>
    public static readonly DateTime Today = DateTime.Today.AddMinutes(1), SixDaysAgo = Today.AddDays(-6), LastYear = Today.AddYears(-1);

    public ReportData()
    {
        var lineA = new MixClient { Id = Guid.NewGuid(), Name = "Line A" };
        Insert(lineA, new MixClient { Id = LineB, Name = "Line B" });
        Record(lineA.Id, Today, "C30", "North Bridge", "ACME", 1, MixAlarmLevel.HG, ("P042.5", 10, 11), ("水", 5, 6));
        Record(lineA.Id, SixDaysAgo, "C30", "North Bridge", "ACME", 100, MixAlarmLevel.G, ("海砂", 30, 33));
        Record(LineB, LastYear, "C30P6", "South Road", "Bolt", 10, MixAlarmLevel.C, ("P042.5", 20, 22));
    }

    private void Record(Guid clientId, DateTime btime, string strength, string project, string customer, double actualCube,
        MixAlarmLevel alarmLevel, params (string Material, double Design, double Actual)[] lines)
    {
        // UseArea is the project name plus " pier", and the UseArea filter matches text inside it.
        var record = new MixRecord { Id = Guid.NewGuid(), ClientId = clientId, Btime = btime, ConcreteStrength = strength, ProjectName = project,
            CustomerName = customer, UseArea = project + " pier", ActualCube = actualCube, CurCarNum = 1, AlarmLevel = alarmLevel };
        var tray = new MixTray { Id = Guid.NewGuid(), RecordId = record.Id, Btime = btime };
        // Lines, record and tray go into one Insert, so a single SaveChanges writes them together.
        Insert(lines.Select(line => new MixTrayDetail { Id = Guid.NewGuid(), TrayId = tray.Id, Material = line.Material, Design = line.Design, Actual = line.Actual })
            .Append<object>(record).Append(tray).ToArray());
    }
}

public class ReportTests : IClassFixture<ReportData>
{
    private readonly HttpClient _http;

    public ReportTests(ReportData data)
    {
        _http = data.CreateClient();
    }

    private Task<T> GetAsync<T>(string report) => _http.GetFromJsonAsync<T>("api/mix/report/" + report);

    [Fact]
    public async Task ZL_report_gives_a_row_per_record_with_its_client_and_material_columns()
    {
        var rows = (await GetAsync<ListResultDto<ZLReportDto>>("zl-report")).Items;
        Assert.Equal(new[] { ReportData.LastYear, ReportData.SixDaysAgo, ReportData.Today }, rows.Select(r => r.Btime));
        Assert.Equal(("Line A", 10.0, 11.0, 0.0), (rows[2].ClientName, rows[2].JiHuaP0425, rows[2].ShiJiP0425, rows[2].ShiJiShaHS));
        Assert.Equal((30.0, 33.0), (rows[1].JiHuaShaHS, rows[1].ShiJiShaHS));
        // Today's double columns, less its CurCarNum of 1, add up to 21: the P042.5 design 10 and
        // actual 11. Had 水's 5 and 6 filled a column, the sum would be 32.
        Assert.Equal(11.0 + 10, typeof(ZLReportDto).GetProperties().Where(p => p.PropertyType == typeof(double)).Sum(p => (double)p.GetValue(rows[2])) - rows[2].CurCarNum); // 水 fills no column
    }

    /// <summary>
    /// Argument 1 is the last minute of yesterday, so the time range keeps the record sitting on
    /// its start and drops today's. C30 drops C30P6, so strength is not a partial match. CM keeps
    /// ACME and "Road pi" finds South Road pier, so those filters match inside the text.
    /// </summary>
    [Theory]
    [InlineData("StartTime={0:s}&EndTime={1:s}", 1)]
    [InlineData("ClientId={2}", 0)]
    [InlineData("ConcreteStrength=C30", 1, 2)]
    [InlineData("ProjectName=South", 0)]
    [InlineData("CustomerName=CM", 1, 2)]
    [InlineData("UseArea=Road pi", 0)]
    public async Task Report_filters_narrow_the_records(string query, params int[] expected)
    {
        var rows = await GetAsync<ListResultDto<ZLReportDto>>("zl-report?" + string.Format(query, ReportData.SixDaysAgo, ReportData.Today.AddMinutes(-2), ReportData.LineB));
        Assert.Equal(expected.Select(i => new[] { ReportData.LastYear, ReportData.SixDaysAgo, ReportData.Today }[i]), rows.Items.Select(r => r.Btime));
    }

    [Fact]
    public async Task Sum_report_groups_records_by_client_customer_project_area_and_strength()
    {
        // The filter C keeps ACME and drops Bolt, leaving Line A's two records. They share every
        // grouping key and merge into one row: CurCarNum is 1 + 1 = 2, P042.5 gives 11 and 海砂
        // gives 33.
        var rows = (await GetAsync<ListResultDto<SumReportDto>>("sum-report?CustomerName=C")).Items;
        var row = Assert.Single(rows);
        Assert.Equal(("Line A", "C30", 2.0, 11.0, 33.0), (row.ClientName, row.ConcreteStrength, row.CurCarNum, row.ShiJiP0425, row.ShiJiShaHS));
        Assert.Equal(2, (await GetAsync<ListResultDto<SumReportDto>>("sum-report")).Items.Count);
    }

    [Fact]
    public async Task Actual_cube_report_gives_the_last_seven_days()
    {
        var points = (await GetAsync<ListResultDto<ActualCubeReportDto>>("actual-cube-report")).Items;
        Assert.Equal(Enumerable.Range(-6, 7).Select(d => DateTime.Today.AddDays(d)), points.Select(p => p.Time));
        // There is one point per day from six days ago to today, with zero on days that have no
        // records; last year's 10 falls outside the window.
        Assert.Equal(new[] { 100.0, 0, 0, 0, 0, 0, 1 }, points.Select(p => p.Cube));
    }

    [Fact]
    public async Task Actual_cube_totals_count_each_record_in_its_periods()
    {
        var (today, earlier) = (DateTime.Today, ReportData.SixDaysAgo);
        var totals = await GetAsync<MixSumActualCubeDto>("sum-actual-cube");
        Assert.Equal((111.0, 1.0), (totals.All, totals.Day));
        // All is 1 + 100 + 10 = 111 and Day is today's 1. The 100 from six days ago joins Year,
        // Quarter or Month only when it shares that period with today, and last year's record
        // never does.
        Assert.Equal((earlier.Year == today.Year ? 101.0 : 1, (earlier.Month - 1) / 3 == (today.Month - 1) / 3 ? 101.0 : 1,
            earlier.Month == today.Month ? 101.0 : 1), (totals.Year, totals.Quarter, totals.Month));
    }

    [Fact]
    public async Task Material_report_sums_actual_per_material_by_the_tray_begin_time()
    {
        var rows = (await GetAsync<ListResultDto<MaterialReportAsyncDto>>("material-report")).Items;
        Assert.Equal(new[] { "P042.5", "水", "海砂" }.Order(), rows.Select(r => r.Material));
        var cement = rows.Single(r => r.Material == "P042.5");
        // P042.5 sums Actual, not Design: All is 11 + 22 = 33, and only today's 11 falls in the
        // current periods.
        Assert.Equal((33.0, 11.0, 11.0, 11.0, 11.0), (cement.All, cement.Year, cement.Quarter, cement.Month, cement.Today));
        Assert.Equal(6.0, rows.Single(r => r.Material == "水").Today);
    }

    [Fact]
    public async Task Alarm_level_report_counts_records_per_level()
    {
        var counts = await GetAsync<MixAlarmLevelReportDto>("alarm-level-report");
        Assert.Equal((3, 1, 1, 0, 1), (counts.All, counts.AlarmHG, counts.AlarmC, counts.AlarmZ, counts.AlarmG));
    }
}
