using System;
using Zalvotia.Ics.Mix.Enums;

namespace Zalvotia.Ics.Mix.Records;

/// <summary>
/// Per-material line of a tray (TrayId), written by the plant's source system.
/// </summary>
public class MixTrayDetail
{
    public Guid Id { get; set; }
    public Guid TaskId { get; set; }
    public Guid TrayId { get; set; }
    public string Material { get; set; }
    public string MaterialType { get; set; }
    public double Design { get; set; }
    public double Actual { get; set; }
    public MixAlarmLevel AlarmLevel { get; set; }
}
