/*
 * A client as returned to callers, with the Guid key and full audit fields inherited from the base
 * DTO.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Clients.Dtos;

[Serializable]
public class MixClientDto : FullAuditedEntityDto<Guid>
{
    public string Name { get; set; }
    public string DeviceNo { get; set; }
    public string Remark { get; set; }
}
