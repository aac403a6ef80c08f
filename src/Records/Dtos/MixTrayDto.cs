using System;
using Zalvotia.Ics.Mix.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Records.Dtos
{
    /// <summary>
    /// Tray of a batch; the three source ids mirror TaskId and RecordId from the source system.
    /// </summary>
    [Serializable]
    public class MixTrayDto : EntityDto<Guid>
    {
        public string DeviceNo { get; set; }

        /// <summary>
        /// Source Id
        /// </summary>
        public string SrcId { get; set; }

        /// <summary>
        /// Source Id
        /// </summary>
        public string TaskSrcId { get; set; }

        /// <summary>
        /// Source Id
        /// </summary>
        public string RecordSrcId { get; set; }

        public Guid TaskId { get; set; }

        public Guid RecordId { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string CarNumber { get; set; }

        public int CardIdx { get; set; }

        public int CardTrayIdx { get; set; }

        /// <summary>
        /// 方量
        /// </summary>
        public double Cube { get; set; }

        public int TrayIdx { get; set; }

        /// <summary>
        /// begin time
        /// </summary>
        public DateTime Btime { get; set; }

        /// <summary>
        /// end time
        /// </summary>
        public DateTime Etime { get; set; }

        /// <summary>
        /// An int, unlike the DateTime begin and end times around it.
        /// </summary>
        public int Time { get; set; }

        /// <summary>
        /// 方量
        /// </summary>
        public double TrayCube { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        public string Temperature { get; set; }

        public MixAlarmLevel AlarmLevel { get; set; }
    }
}
