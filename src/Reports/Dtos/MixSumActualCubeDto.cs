/*
 * Actual-cube sums returned as one object, with All, Year, Quarter, Month and Day fields, all
 * doubles.
 */
using System;
using Zalvotia.Ics.Mix.Localization;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Reports.Dtos
{
    [Serializable]
    public class MixSumActualCubeDto
    {
        public double All { get; set; }

        public double Year { get; set; }

        public double Quarter { get; set; }

        public double Month { get; set; }

        public double Day { get; set; }
    }
}
