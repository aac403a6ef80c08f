/*
 * Input for creating or updating a concrete strength entry, which carries only its code.
 */
using Zalvotia.Ics.Mix.Localization;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Mix.Clients.Dtos;

[Serializable]
public class CreateUpdateMixConcreteStrengthDto
{
    public string Code { get; set; }
}
