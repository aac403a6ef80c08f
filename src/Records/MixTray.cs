/*
 * Joined by the reports between records and tray lines.
 */
using System;
using Zalvotia.Ics.Mix.Enums;

namespace Zalvotia.Ics.Mix.Records;

/// <summary>
/// Tray of a batch record (RecordId), written by the plant's source system.
/// </summary>
public class MixTray
{
    public Guid Id { get; set; }
    public string DeviceNo { get; set; }
    public string SrcId { get; set; }
    public string TaskSrcId { get; set; }
    public string RecordSrcId { get; set; }
    public Guid TaskId { get; set; }
    /// <summary>
    /// Links the tray to MixRecord.Id; the by-record lists and the ZL report join on it.
    /// </summary>
    public Guid RecordId { get; set; }
    public string CarNumber { get; set; }
    public int CardIdx { get; set; }
    public int CardTrayIdx { get; set; }
    public double Cube { get; set; }
    /// <summary>
    /// Order of trays in the by-record list.
    /// </summary>
    public int TrayIdx { get; set; }
    /// <summary>
    /// The material report places a tray's lines into periods by this time.
    /// </summary>
    public DateTime Btime { get; set; }
    public DateTime Etime { get; set; }
    public int Time { get; set; }
    public double TrayCube { get; set; }
    public string Temperature { get; set; }
    public MixAlarmLevel AlarmLevel { get; set; }
}
