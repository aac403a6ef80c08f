/*
 * Filter input for the sum report, with the same fields and display labels as the ZL report input
 * and no paging fields. StartTime and EndTime are non-nullable, so an omitted value arrives as
 * DateTime.MinValue.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Mix.Localization;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Reports.Dtos
{
    [Serializable]
    public class SumReportRequestInputDto
    {
        [Display(Name = "ZLReportStartTime")]
        public DateTime StartTime { get; set; }

        [Display(Name = "ZLReportEndTime")]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Null means no client id was given.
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
