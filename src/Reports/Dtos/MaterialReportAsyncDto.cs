/*
 * One row per material name, with double amounts in All, Year, Quarter, Month and Today columns,
 * returned as a list by the material report.
 */
using System;
using Zalvotia.Ics.Mix.Localization;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Reports.Dtos
{
    [Serializable]
    public class MaterialReportAsyncDto
    {
        public string Material { get; set; }

        public double All { get; set; }

        public double Year { get; set; }

        public double Quarter { get; set; }

        public double Month { get; set; }

        public double Today { get; set; }
    }
}
