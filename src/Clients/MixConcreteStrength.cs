/*
 * A Guid-keyed entity holding only a Code string.
 */
using System;

namespace Zalvotia.Ics.Mix.Clients;

public class MixConcreteStrength
{
    public Guid Id { get; set; }
    public string Code { get; set; }
}
