using System;
using Fdt.Dtm.Reporting;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface to report device information.
    /// </summary>
    public interface IDtmReporting
    {
        /// <summary>
        /// To get available reports supported by DTM.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <returns>Available report infos.</returns>
        ReportInfo GetAvailableReportInfos(string uniqueDeviceTag);

        /// <summary>
        /// To generate a report according to the given report specifications.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <param name="functionItem">Parameters of report generation.</param>
        /// <returns>Transaction id of the report generation.</returns>
        Guid GenerateReport(string uniqueDeviceTag, Object functionItem);

        /// <summary>
        /// To cancel the process of report generation.
        /// </summary>
        /// <param name="transactionId">Transaction id of the report generation.</param>
        void CancelGenerateReport(Guid transactionId);

        /// <summary>
        /// To receive the notification of report generation.
        /// </summary>
        event GenerateReportNotificationDelegate GenerateReportNotificationEvent;
    }
}
