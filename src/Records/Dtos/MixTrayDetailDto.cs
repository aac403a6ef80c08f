/*
 * One material line of a tray: its design and actual amounts, linked to a task and a tray by Guid,
 * with an alarm level.
 */
using System;
using Zalvotia.Ics.Mix.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Records.Dtos;

[Serializable]
public class MixTrayDetailDto:EntityDto<Guid>
{
    public Guid TaskId { get; set; }

    public Guid TrayId { get; set; }

    public string Material { get; set; }

    public string MaterialType { get; set; }

    public double Design { get; set; }

    public double Actual { get; set; }

    public MixAlarmLevel AlarmLevel { get; set; }
}
