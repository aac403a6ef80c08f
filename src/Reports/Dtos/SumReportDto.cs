using System;
using Zalvotia.Ics.Mix.Localization;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Reports.Dtos
{
    /// <summary>
    /// Same material columns as the per-batch report DTO but without times or device number, so one
    /// row aggregates many batches.
    /// </summary>
    [Serializable]
    public class SumReportDto
    {
        /// <summary>
        /// Client Name
        /// </summary>
        public string ClientName { get; set; }

        /// <summary>
        /// Customer Name
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// Project Name
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// Use Area
        /// </summary>
        public string UseArea { get; set; }

        /// <summary>
        /// Concrete Strength
        /// </summary>
        public string ConcreteStrength { get; set; }

        /// <summary>
        /// Typed double here while the record DTO carries a separate string car number.
        /// </summary>
        public double CurCarNum { get; set; }

        /// <summary>
        /// 计划用量原-P042.5
        /// </summary>
        public double JiHuaP0425 { get; set; }

        /// <summary>
        /// 计划用量原-P052.5
        /// </summary>
        public double JiHuaP0525 { get; set; }


        /// <summary>
        /// 计划用量原-粉煤灰
        /// </summary>
        public double JiHuaFmh { get; set; }


        /// <summary>
        /// 计划用量原-机制砂
        /// </summary>
        public double JiHuaShaJZS { get; set; }


        /// <summary>
        /// 计划用量原-海砂
        /// </summary>
        public double JiHuaShaHS { get; set; }


        /// <summary>
        /// 计划用量原-碎石1
        /// </summary>
        public double JiHuaSuiShi4 { get; set; }


        /// <summary>
        /// 计划用量原-碎石2
        /// </summary>
        public double JiHuaSuiShi9 { get; set; }


        /// <summary>
        /// 计划用量原-碎石3
        /// </summary>
        public double JiHuaSuiShi19 { get; set; }


        /// <summary>
        /// 计划用量原-聚酸醚
        /// </summary>
        public double JiHuaJsj { get; set; }


        /// <summary>
        /// 计划用量原-萘系
        /// </summary>
        public double JiHuaSnj { get; set; }

        /// <summary>
        /// 实际用量原-P042.5
        /// </summary>
        public double ShiJiP0425 { get; set; }

        /// <summary>
        /// 实际用量原 -P052.5
        /// </summary>
        public double ShiJiP0525 { get; set; }

        /// <summary>
        /// 实际用量原 -粉煤灰
        /// </summary>
        public double ShiJiFmh { get; set; }


        /// <summary>
        /// 实际用量原 -机制砂
        /// </summary>
        public double ShiJiShaJZS { get; set; }


        /// <summary>
        /// 实际用量原 -海砂
        /// </summary>
        public double ShiJiShaHS { get; set; }


        /// <summary>
        /// 实际用量原 -碎石1
        /// </summary>
        public double ShiJiSuiShi4 { get; set; }


        /// <summary>
        /// 实际用量原 -碎石2
        /// </summary>
        public double ShiJiSuiShi9 { get; set; }


        /// <summary>
        /// 实际用量原 -碎石3
        /// </summary>
        public double ShiJiSuiShi19 { get; set; }


        /// <summary>
        /// 实际用量原 -聚酸醚
        /// </summary>
        public double ShiJiJsj { get; set; }


        /// <summary>
        /// 实际用量原 -萘系
        /// </summary>
        public double ShiJiSnj { get; set; }
    }
}
