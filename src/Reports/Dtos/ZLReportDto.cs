using System;
using Zalvotia.Ics.Mix.Localization;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Reports.Dtos
{
    /// <summary>
    /// One row per batch with begin and end time and device number, followed by paired planned and
    /// actual material amounts.
    /// </summary>
    [Serializable]
    public class ZLReportDto
    {
        /// <summary>
        /// Begin and end of the batch, matching Btime and Etime on the record DTO.
        /// </summary>
        public DateTime Btime { get; set; }

        public DateTime Etime { get; set; }

        public string DeviceNo { get; set; }

        /// <summary>
        /// Client Name
        /// </summary>
        public string ClientName { get; set; }

        /// <summary>
        /// Concrete Strength
        /// </summary>
        public string ConcreteStrength { get; set; }

        /// <summary>
        /// 工程部位
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// UseArea
        /// </summary>
        public string UseArea { get; set; }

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
