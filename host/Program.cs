/*
 * Hosts the module as a minimal web API: it builds the ABP application from MixHttpApiHostModule,
 * initializes it so the modules run their startup work, then maps HTTP routes straight onto the
 * app service interfaces. MapCrud layers create, update and delete over the reads that MapReadOnly
 * maps, and both return their route group so extra routes can be chained on. List and report
 * inputs come from the query string through FromQuery, and a middleware turns
 * EntityNotFoundException into a 404.
 */
using System;
using System.ComponentModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.Mix;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Clients.Dtos;
using Zalvotia.Ics.Mix.Records;
using Zalvotia.Ics.Mix.Records.Dtos;
using Zalvotia.Ics.Mix.Reports;
using Zalvotia.Ics.Mix.Reports.Dtos;

var builder = WebApplication.CreateBuilder(args);
var abpApplication = builder.Services.AddApplication<MixHttpApiHostModule>();
var app = builder.Build();
// Runs each module's initialization, which for the host creates the database, before any request
// is served.
abpApplication.Initialize(app.Services);

// Registered ahead of the endpoints so it wraps them: an EntityNotFoundException, as GetAsync
// throws for an unknown Id, ends as an empty 404, and other exceptions pass on.
app.Use(async (context, next) =>
{
    try
    {
        await next(context);
    }
    catch (EntityNotFoundException)
    {
        context.Response.StatusCode = StatusCodes.Status404NotFound;
    }
});

var api = app.MapGroup("api/" + MixRemoteServiceConsts.ModuleName);
// The extra all-list route cannot be taken for an id, since the {id:guid} routes match only GUIDs.
MapCrud<IMixClientAppService, MixClientDto, CreateUpdateMixClientDto>(api, "mix-client")
    .MapGet("all-list", (IMixClientAppService service) => service.GetAllListAsync());
MapCrud<IMixConcreteStrengthAppService, MixConcreteStrengthDto, CreateUpdateMixConcreteStrengthDto>(api, "mix-concrete-strength")
    .MapGet("all-list", (IMixConcreteStrengthAppService service) => service.GetAllListAsync());
MapReadOnly<IMixTrayAppService, MixTrayDto>(api, "mix-tray")
    .MapGet("by-record/{recordId:guid}", (Guid recordId, IMixTrayAppService service) => service.GetListAsync(recordId));
MapReadOnly<IMixTrayDetailAppService, MixTrayDetailDto>(api, "mix-tray-detail")
    .MapGet("by-record/{recordId:guid}", (Guid recordId, IMixTrayDetailAppService service) => service.GetListAsync(recordId));

var reports = api.MapGroup("report");
// Filters left out of the query keep their defaults, which GetZLReportAsync reads as no filter.
reports.MapGet("zl-report", (HttpRequest request, IReportAppService service) => service.GetZLReportAsync(FromQuery<ZLReportRequestInputDto>(request)));
reports.MapGet("sum-report", (HttpRequest request, IReportAppService service) => service.GetSumReportAsync(FromQuery<SumReportRequestInputDto>(request)));
reports.MapGet("actual-cube-report", (IReportAppService service) => service.GetActualCubeReportAsync());
reports.MapGet("sum-actual-cube", (IReportAppService service) => service.GetSumActualCubeAsync());
reports.MapGet("material-report", (IReportAppService service) => service.GetMaterialReportAsync());
reports.MapGet("alarm-level-report", (IReportAppService service) => service.GetAlarmLevelReportAsync());

app.Run();

static RouteGroupBuilder MapReadOnly<TService, TDto>(RouteGroupBuilder api, string path)
    where TService : IReadOnlyAppService<TDto, Guid, PagedAndSortedResultRequestDto>
{
    var group = api.MapGroup(path);
    group.MapGet("{id:guid}", (Guid id, TService service) => service.GetAsync(id));
    // With no query string the list starts at SkipCount 0 and takes MaxResultCount 10, the DTO
    // defaults.
    group.MapGet("", (HttpRequest request, TService service) => service.GetListAsync(FromQuery<PagedAndSortedResultRequestDto>(request)));
    return group;
}

static RouteGroupBuilder MapCrud<TService, TDto, TInput>(RouteGroupBuilder api, string path)
    where TService : ICrudAppService<TDto, Guid, PagedAndSortedResultRequestDto, TInput, TInput>
{
    var group = MapReadOnly<TService, TDto>(api, path);
    // Create and update take the same TInput, bound from the JSON body.
    group.MapPost("", (TInput input, TService service) => service.CreateAsync(input));
    group.MapPut("{id:guid}", (Guid id, TInput input, TService service) => service.UpdateAsync(id, input));
    group.MapDelete("{id:guid}", (Guid id, TService service) => service.DeleteAsync(id));
    return group;
}

// Binds a list input from the query string; a value left out keeps its default, as the DTOs expect
// ([AsParameters] answers 400 for an omitted int or DateTime).
static T FromQuery<T>(HttpRequest request) where T : new()
{
    var input = new T();
    foreach (var property in typeof(T).GetProperties())
    {
        // Query keys match property names without regard to case, so
        // ?skipCount=20&maxResultCount=5 sets SkipCount 20 and MaxResultCount 5.
        if (request.Query.TryGetValue(property.Name, out var value))
        {
            // A value that the property type's converter cannot parse throws here, and the
            // middleware above lets that exception through.
            property.SetValue(input, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value));
        }
    }

    return input;
}

public partial class Program
{
}
