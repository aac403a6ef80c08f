/*
 * Constant names for the Mix remote service and module, which differ only in letter case.
 */
namespace Zalvotia.Ics.Mix;

public class MixRemoteServiceConsts
{
    public const string RemoteServiceName = "Mix";
    public const string ModuleName = "mix";
}
