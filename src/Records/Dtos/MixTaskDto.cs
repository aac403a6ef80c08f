using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Records.Dtos
{
    /// <summary>
    /// Production task with planned volume (Cube) and produced volume (ActualCube); nothing here
    /// keeps ActualCube within Cube.
    /// </summary>
    [Serializable]
    public class MixTaskDto : EntityDto<Guid>
    {
        /// <summary>
        /// Source Id
        /// </summary>
        public string SrcId { get; set; }

        /// <summary>
        /// Serial Number
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Task Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// UseArea
        /// </summary>
        public string UseArea { get; set; }

        /// <summary>
        /// 计划方量
        /// </summary>
        public double Cube { get; set; }

        /// <summary>
        /// 实际方量
        /// </summary>
        public double ActualCube { get; set; }

        public int CardIdx { get; set; }

        public int TrayIdx { get; set; }

        /// <summary>
        /// Begin Time
        /// </summary>
        public DateTime BeginTime { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Tone Name
        /// </summary>
        public string ToneName { get; set; }
    }
}
