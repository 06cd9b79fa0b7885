using System;
using Fdt.Dtm.Reporting;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        /// <summary>
        /// Reports &lt;report id&gt; [short address]: loads a HART device DTM (linked as LoadDevice does; given an address,
        /// reads its PV first with function 2 "Read PV"), lists its reports and generates the one with that id.
        /// </summary>
        private static void Reports(Frame frame, string[] args)
        {
            string device = LoadDevice(frame, args);
            if (args.Length > 2)
            {
                var functions = frame.Provider.BLOperationService.Functions;
                Console.WriteLine("Read PV: succeeded {0}", functions.EndExecuteCommand(functions.BeginExecuteCommand(device, 2, null, null, null, null)).Succeeded);
            }
            var reporting = frame.Provider.BLOperationService.Reporting;
            foreach (ReportItem report in reporting.GetAvailableReports(device).AvailableReports)
            {
                Console.WriteLine("Report {0}: {1}: {2}", report.ReportId, report.Label, report.Description);
            }
            Console.WriteLine("Report {0}: {1}", args[1], reporting.EndGenerateReport(reporting.BeginGenerateReport(device, int.Parse(args[1]), null, null, null, null)));
        }
    }
}
