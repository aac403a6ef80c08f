/*
 * ABP module for the Mix contracts, loaded after the shared domain, application contracts and
 * authorization modules it depends on.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Mix;

[DependsOn(typeof(MixDomainSharedModule), typeof(AbpDddApplicationContractsModule), typeof(AbpAuthorizationModule))]
public class MixApplicationContractsModule : AbpModule
{

}
