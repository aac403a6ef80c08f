/*
 * Inserts two trays for one record and one for another, each with a detail line, straight into the
 * database. It then reads them back through the tray and tray-detail endpoints, checking the
 * by-record filters, lookup by id and the default paged order.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Mix.Records;
using Zalvotia.Ics.Mix.Records.Dtos;

namespace Zalvotia.Ics.Mix.Tests;

public class TrayTests
{
    [Fact]
    public async Task Trays_and_their_lines_are_listed_by_record()
    {
        using var host = new MixHost();
        Guid record = Guid.NewGuid(), other = Guid.NewGuid();
        // The tray with TrayIdx 2 has the earlier Btime and is inserted first, so neither of those
        // explains the by-record order; otherTray keeps the default Btime.
        MixTray second = new() { Id = Guid.NewGuid(), RecordId = record, TrayIdx = 2, Btime = new DateTime(2026, 1, 1) },
            first = new() { Id = Guid.NewGuid(), RecordId = record, TrayIdx = 1, Btime = new DateTime(2026, 1, 2) },
            otherTray = new() { Id = Guid.NewGuid(), RecordId = other, TrayIdx = 1 };
        host.Insert(second, first, otherTray,
            new MixTrayDetail { Id = Guid.NewGuid(), TrayId = first.Id, Material = "P042.5", Design = 2, Actual = 3 },
            new MixTrayDetail { Id = Guid.NewGuid(), TrayId = second.Id, Material = "海砂" },
            new MixTrayDetail { Id = Guid.NewGuid(), TrayId = otherTray.Id, Material = "水" });
        var http = host.CreateClient();

        var trays = await http.GetFromJsonAsync<ListResultDto<MixTrayDto>>($"api/mix/mix-tray/by-record/{record}");
        // Trays for a record come back by ascending TrayIdx.
        Assert.Equal(new[] { first.Id, second.Id }, trays.Items.Select(t => t.Id));
        var lines = await http.GetFromJsonAsync<ListResultDto<MixTrayDetailDto>>($"api/mix/mix-tray-detail/by-record/{record}");
        Assert.Equal(new[] { "P042.5", "海砂" }, lines.Items.Select(d => d.Material).Order());

        var line = await http.GetFromJsonAsync<MixTrayDetailDto>($"api/mix/mix-tray-detail/{lines.Items.First(d => d.Material == "P042.5").Id}");
        Assert.Equal((first.Id, 2.0, 3.0), (line.TrayId, line.Design, line.Actual));
        // A detail's id is not a tray id, so the tray route answers 404.
        Assert.Equal(HttpStatusCode.NotFound, (await http.GetAsync($"api/mix/mix-tray/{line.Id}")).StatusCode);

        var page = await http.GetFromJsonAsync<PagedResultDto<MixTrayDto>>("api/mix/mix-tray?MaxResultCount=2");
        Assert.Equal(3, page.TotalCount);
        // All three trays are counted, and the first page matches ascending Btime: otherTray's
        // default first, then the earlier of the record's two.
        Assert.Equal(new[] { otherTray.Id, second.Id }, page.Items.Select(t => t.Id));
    }
}
