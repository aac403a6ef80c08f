/*
 * Filter input for the ZL report: a start and end time window, an optional client id, and text
 * filters for strength, project, customer and use area.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Mix.Localization;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Reports.Dtos
{
    [Serializable]
    public class ZLReportRequestInputDto
    {
        [Display(Name = "ZLReportStartTime")]
        public DateTime StartTime { get; set; }

        [Display(Name = "ZLReportEndTime")]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Nullable, so leaving out the client can be told apart from Guid.Empty.
        /// </summary>
        [Display(Name = "ZLReportClientName")]
        public Guid? ClientId { get; set; }

        [Display(Name = "ZLReportConcreteStrength")]
        public string ConcreteStrength { get; set; }

        [Display(Name = "ZLReportProjectName")]
        public string ProjectName { get; set; }

        [Display(Name = "ZLReportCustomerName")]
        public string CustomerName { get; set; }

        [Display(Name = "ZLReportUseArea")]
        public string UseArea { get; set; }
    }
}
