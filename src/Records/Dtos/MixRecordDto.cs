using System;
using Zalvotia.Ics.Mix.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Records.Dtos
{
    /// <summary>
    /// Batch record. SrcId and TaskSrcId keep the identifiers from the source system next to the
    /// local Guid key.
    /// </summary>
    [Serializable]
    public class MixRecordDto : EntityDto<Guid>
    {
        /// <summary>
        /// Source Id
        /// </summary>
        public string SrcId { get; set; }

        public string DeviceNo { get; set; }

        /// <summary>
        /// Source Id
        /// </summary>
        public string TaskSrcId { get; set; }


        /// <summary>
        /// UseArea
        /// </summary>
        public string UseArea { get; set; }

        /// <summary>
        /// Cube
        /// </summary>
        public double Cube { get; set; }

        /// <summary>
        /// Actual Cube
        /// </summary>
        public double ActualCube { get; set; }

        /// <summary>
        /// Index fields are plain ints, so 0 is both the default and a possible value.
        /// </summary>
        public int CardIdx { get; set; }

        public int TrayIdx { get; set; }

        /// <summary>
        /// Begin Time
        /// </summary>
        public DateTime Btime { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public DateTime Etime { get; set; }

        /// <summary>
        /// Tone Name
        /// </summary>
        public string ToneName { get; set; }

        /// <summary>
        /// Concrete Strength
        /// </summary>
        public string ConcreteStrength { get; set; }

        /// <summary>
        /// 工程部位
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// Non-nullable; an unset client comes through as Guid.Empty.
        /// </summary>
        public Guid ClientId { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }

        public double CurCarNum { get; set; }

        public string CarNumber { get; set; }

        /// <summary>
        /// Per-record alarm level, of the same enum type that the trays and tray details carry.
        /// </summary>
        public MixAlarmLevel AlarmLevel { get; set; }
    }
}
