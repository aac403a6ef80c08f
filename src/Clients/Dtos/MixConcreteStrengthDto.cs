/*
 * A concrete strength entry as returned to callers: a Guid id plus its code.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Clients.Dtos;

[Serializable]
public class MixConcreteStrengthDto : EntityDto<Guid>
{
    public string Code { get; set; }
}
