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
    private const string Clients = "api/mix/mix-client";
    private const string Strengths = "api/mix/mix-concrete-strength";

    [Fact]
    public async Task Clients_are_created_listed_updated_and_soft_deleted()
    {
        using var host = new MixHost();
        var http = host.CreateClient();
        var lineB = await PostAsync<MixClientDto>(http, Clients, new CreateUpdateMixClientDto { Name = "Line B", DeviceNo = "D2" });
        var lineA = await PostAsync<MixClientDto>(http, Clients, new CreateUpdateMixClientDto { Name = "Line A", DeviceNo = "D1" });
        Assert.NotEqual(default, lineA.CreationTime);

        var page = await http.GetFromJsonAsync<PagedResultDto<MixClientDto>>($"{Clients}?Sorting=Name desc&MaxResultCount=1");
        Assert.Equal(2, page.TotalCount);
        Assert.Equal("Line B", Assert.Single(page.Items).Name);
        page = await http.GetFromJsonAsync<PagedResultDto<MixClientDto>>($"{Clients}?SkipCount=1");
        Assert.Equal("Line B", Assert.Single(page.Items).Name); // newest first by default

        var updated = await (await http.PutAsJsonAsync($"{Clients}/{lineB.Id}", new CreateUpdateMixClientDto { Name = "Line C", DeviceNo = "D3", Remark = "new" }))
            .Content.ReadFromJsonAsync<MixClientDto>();
        Assert.Equal(("Line C", "D3", "new"), (updated.Name, updated.DeviceNo, updated.Remark));
        Assert.NotNull(updated.LastModificationTime);
        Assert.Equal("Line C", (await http.GetFromJsonAsync<MixClientDto>($"{Clients}/{lineB.Id}")).Name);

        (await http.DeleteAsync($"{Clients}/{lineA.Id}")).EnsureSuccessStatusCode();
        Assert.Equal(HttpStatusCode.NotFound, (await http.GetAsync($"{Clients}/{lineA.Id}")).StatusCode);
        Assert.Equal(1, (await http.GetFromJsonAsync<PagedResultDto<MixClientDto>>(Clients)).TotalCount);
        Assert.Equal(new[] { "Line C" }, (await http.GetFromJsonAsync<ListResultDto<MixClientDto>>($"{Clients}/all-list")).Items.Select(c => c.Name));
    }

    [Fact]
    public async Task Concrete_strengths_are_created_listed_updated_and_deleted()
    {
        using var host = new MixHost();
        var http = host.CreateClient();
        foreach (var code in new[] { "C30", "C25", "C40" })
        {
            await PostAsync<MixConcreteStrengthDto>(http, Strengths, new CreateUpdateMixConcreteStrengthDto { Code = code });
        }

        var page = await http.GetFromJsonAsync<PagedResultDto<MixConcreteStrengthDto>>($"{Strengths}?MaxResultCount=2");
        Assert.Equal(3, page.TotalCount);
        Assert.Equal(new[] { "C25", "C30" }, page.Items.Select(s => s.Code));
        page = await http.GetFromJsonAsync<PagedResultDto<MixConcreteStrengthDto>>($"{Strengths}?Sorting=Code desc&SkipCount=1");
        Assert.Equal(new[] { "C30", "C25" }, page.Items.Select(s => s.Code));

        var c25 = page.Items[1];
        (await http.PutAsJsonAsync($"{Strengths}/{c25.Id}", new CreateUpdateMixConcreteStrengthDto { Code = "C50" })).EnsureSuccessStatusCode();
        var c30 = page.Items[0];
        (await http.DeleteAsync($"{Strengths}/{c30.Id}")).EnsureSuccessStatusCode();
        Assert.Equal(new[] { "C40", "C50" }, (await http.GetFromJsonAsync<ListResultDto<MixConcreteStrengthDto>>($"{Strengths}/all-list")).Items.Select(s => s.Code));
    }

    [Fact]
    public async Task Unknown_id_answers_404_on_get_and_update_and_is_ignored_on_delete()
    {
        using var host = new MixHost();
        var http = host.CreateClient();
        var id = Guid.NewGuid();
        Assert.Equal(HttpStatusCode.NotFound, (await http.GetAsync($"{Clients}/{id}")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await http.PutAsJsonAsync($"{Strengths}/{id}", new CreateUpdateMixConcreteStrengthDto())).StatusCode);
        Assert.True((await http.DeleteAsync($"{Clients}/{id}")).IsSuccessStatusCode);
    }

    private static async Task<T> PostAsync<T>(HttpClient http, string url, object body)
    {
        var response = await http.PostAsJsonAsync(url, body);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<T>();
    }
}
