/*
 * Read by the tray services and the reports, which filter, group and sum its columns.
 */
using System;
using Zalvotia.Ics.Mix.Enums;

namespace Zalvotia.Ics.Mix.Records;

/// <summary>
/// Batch record, written by the plant's source system.
/// </summary>
public class MixRecord
{
    public Guid Id { get; set; }
    public string SrcId { get; set; }
    public string DeviceNo { get; set; }
    public string TaskSrcId { get; set; }
    public string UseArea { get; set; }
    public double Cube { get; set; }
    public double ActualCube { get; set; }
    public int CardIdx { get; set; }
    public int TrayIdx { get; set; }
    /// <summary>
    /// Begin time: the ZL report filters and orders on it, and the cube reports place records into
    /// days and periods by it.
    /// </summary>
    public DateTime Btime { get; set; }
    public DateTime Etime { get; set; }
    public string ToneName { get; set; }
    public string ConcreteStrength { get; set; }
    public string ProjectName { get; set; }
    /// <summary>
    /// Matched to MixClient.Id for the ZL report's client name.
    /// </summary>
    public Guid ClientId { get; set; }
    public string CustomerName { get; set; }
    public double CurCarNum { get; set; }
    public string CarNumber { get; set; }
    public MixAlarmLevel AlarmLevel { get; set; }
}
