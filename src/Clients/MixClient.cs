using System;

namespace Zalvotia.Ics.Mix.Clients;

/// <summary>
/// A production line of the plant; deleted softly, so IsDeleted rows stay in the table.
/// </summary>
public class MixClient
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string DeviceNo { get; set; }
    public string Remark { get; set; }
    public DateTime CreationTime { get; set; }
    public DateTime? LastModificationTime { get; set; }
    public bool IsDeleted { get; set; }
    public DateTime? DeletionTime { get; set; }
}
