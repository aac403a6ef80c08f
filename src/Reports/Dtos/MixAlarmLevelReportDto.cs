/*
 * Integer counts returned by the alarm-level report: an All count plus one count each for HG, C, Z
 * and G.
 */
using System;
using Zalvotia.Ics.Mix.Localization;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Reports.Dtos
{
    [Serializable]
    public class MixAlarmLevelReportDto
    {
        public int All { get; set; }

        public int AlarmHG { get; set; }

        public int AlarmC { get; set; }

        public int AlarmZ { get; set; }

        public int AlarmG { get; set; }
    }
}
