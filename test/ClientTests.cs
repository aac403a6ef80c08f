/*
 * Exercises the client and concrete-strength HTTP endpoints from end to end. Each test starts its
 * own MixHost on an empty SQLite file, then creates, lists, updates and deletes records through
 * HttpClient. It checks paging, the default sort orders and the status codes for unknown ids.
 * PostAsync fails the test on any non-success answer.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Mix.Clients.Dtos;

namespace Zalvotia.Ics.Mix.Tests;

public class ClientTests
{
    private const string Clients = "api/mix/mix-client", Strengths = "api/mix/mix-concrete-strength";

    [Fact]
    public async Task Clients_are_created_listed_updated_and_soft_deleted()
    {
        using var host = new MixHost();
        var http = host.CreateClient();
        // Line B is posted before Line A, so creation order and name order disagree, and each of
        // the two list queries below can only pass under its own sort.
        var lineB = await PostAsync<MixClientDto>(http, Clients, new CreateUpdateMixClientDto { Name = "Line B" });
        var lineA = await PostAsync<MixClientDto>(http, Clients, new CreateUpdateMixClientDto { Name = "Line A" });

        // With names sorted descending and a page of one, Line B comes first, while TotalCount
        // still counts both rows.
        var page = await http.GetFromJsonAsync<PagedResultDto<MixClientDto>>($"{Clients}?Sorting=Name desc&MaxResultCount=1");
        Assert.Equal((2, "Line B"), (page.TotalCount, Assert.Single(page.Items).Name));
        // No Sorting is sent, so the default order decides which row SkipCount=1 drops: Line A,
        // posted last.
        page = await http.GetFromJsonAsync<PagedResultDto<MixClientDto>>($"{Clients}?SkipCount=1");
        Assert.Equal("Line B", Assert.Single(page.Items).Name); // newest first by default

        await http.PutAsJsonAsync($"{Clients}/{lineB.Id}", new CreateUpdateMixClientDto { Name = "Line C", DeviceNo = "D3", Remark = "new" });
        var updated = await http.GetFromJsonAsync<MixClientDto>($"{Clients}/{lineB.Id}");
        // The PUT replaces all three fields and sets LastModificationTime.
        Assert.Equal(("Line C", "D3", "new", true), (updated.Name, updated.DeviceNo, updated.Remark, updated.LastModificationTime.HasValue));

        (await http.DeleteAsync($"{Clients}/{lineA.Id}")).EnsureSuccessStatusCode();
        // Once deleted, the row answers 404 by id and drops out of both the paged count and the
        // unpaged all-list.
        Assert.Equal(HttpStatusCode.NotFound, (await http.GetAsync($"{Clients}/{lineA.Id}")).StatusCode);
        Assert.Equal(1, (await http.GetFromJsonAsync<PagedResultDto<MixClientDto>>(Clients)).TotalCount);
        Assert.Equal("Line C", Assert.Single((await http.GetFromJsonAsync<ListResultDto<MixClientDto>>($"{Clients}/all-list")).Items).Name);
    }

    [Fact]
    public async Task Concrete_strengths_are_created_listed_updated_and_deleted()
    {
        using var host = new MixHost();
        var http = host.CreateClient();
        // The codes are posted out of order, yet the first page of two is C25 C30, so strengths
        // default to ascending Code.
        foreach (var code in new[] { "C30", "C25", "C40" })
        {
            await PostAsync<MixConcreteStrengthDto>(http, Strengths, new CreateUpdateMixConcreteStrengthDto { Code = code });
        }

        var page = await http.GetFromJsonAsync<PagedResultDto<MixConcreteStrengthDto>>($"{Strengths}?MaxResultCount=2");
        Assert.Equal((3, "C25 C30"), (page.TotalCount, string.Join(" ", page.Items.Select(s => s.Code))));
        // Renaming C25 to C50 and deleting C30 leaves C40 and C50, still in code order in
        // all-list.
        await http.PutAsJsonAsync($"{Strengths}/{page.Items[0].Id}", new CreateUpdateMixConcreteStrengthDto { Code = "C50" });
        await http.DeleteAsync($"{Strengths}/{page.Items[1].Id}");
        Assert.Equal(new[] { "C40", "C50" }, (await http.GetFromJsonAsync<ListResultDto<MixConcreteStrengthDto>>($"{Strengths}/all-list")).Items.Select(s => s.Code));
    }

    [Fact]
    public async Task Unknown_id_answers_404_on_update_and_is_ignored_on_delete()
    {
        using var host = new MixHost();
        var http = host.CreateClient();
        // An unknown id is treated differently by each call: PUT answers 404, while DELETE still
        // succeeds.
        Assert.Equal(HttpStatusCode.NotFound, (await http.PutAsJsonAsync($"{Strengths}/{Guid.NewGuid()}", new CreateUpdateMixConcreteStrengthDto())).StatusCode);
        Assert.True((await http.DeleteAsync($"{Clients}/{Guid.NewGuid()}")).IsSuccessStatusCode);
    }

    private static async Task<T> PostAsync<T>(HttpClient http, string url, object body)
    {
        // EnsureSuccessStatusCode throws before the body is read, so a rejected create fails the
        // calling test at once.
        return await (await http.PostAsJsonAsync(url, body)).EnsureSuccessStatusCode().Content.ReadFromJsonAsync<T>();
    }
}
