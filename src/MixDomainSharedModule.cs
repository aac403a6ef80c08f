/*
 * An ABP module that declares no dependencies and configures nothing.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Mix;

public class MixDomainSharedModule : AbpModule
{

}
