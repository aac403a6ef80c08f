namespace Zalvotia.Ics.Mix.Localization;

/// <summary>
/// Names the module's localization texts.
/// </summary>
public class MixResource
{

}
