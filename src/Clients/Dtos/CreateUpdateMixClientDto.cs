/*
 * Input for creating or updating a client: a name, a device number and a free-text remark.
 */
using Zalvotia.Ics.Mix.Localization;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Mix.Clients.Dtos;

[Serializable]
public class CreateUpdateMixClientDto
{
    public string Name { get; set; }

    public string DeviceNo { get; set; }

    public string Remark { get; set; }
}
