/*
 * One point of an actual-cube series, made of a timestamp and the cube value for it.
 */
using System;
using Zalvotia.Ics.Mix.Localization;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Reports.Dtos
{
    [Serializable]
    public class ActualCubeReportDto
    {
        public DateTime Time { get; set; }

        public double Cube { get; set; }
    }
}
