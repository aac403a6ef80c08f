/*
 * Input for record queries: a start and end time window and optional client and text filters. It
 * also inherits skip count, max result count and sorting from PagedAndSortedResultRequestDto.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Mix.Localization;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Mix.Reports.Dtos
{
    [Serializable]
    public class MixRecordRequestInputDto : PagedAndSortedResultRequestDto
    {
        [Display(Name = "ZLReportStartTime")]
        public DateTime StartTime { get; set; }

        [Display(Name = "ZLReportEndTime")]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Nullable, so an omitted client id stays null instead of becoming Guid.Empty.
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
