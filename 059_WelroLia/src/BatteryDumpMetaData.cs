using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using ToolFrameworkPackage;
using WelroLia.BatteryInfo;

namespace WelroLia
{
    /// <summary>
    /// Track Tool Errors and cancelled Tests(-1 testSelection) for Final Results formatting
    /// </summary>
    public class BatteryDumpMetaData : ResultMetaData
    {
        /// <summary>
        /// List of BatteryDump Info
        /// </summary>
        public IEnumerable<BatteryDumpDetails> BatteryDumpDetailsList { get; set; }

        /// <summary>
        /// Total tool Errors
        /// </summary>
        public override int ToolError
        {
            get
            {
                // DefaultIfEmpty makes an empty list sum to 0 rather than relying on Sum over
                // nothing; each battery's ToolError adds in, so two batteries with 1 and 2 errors
                // give 3.
                return BatteryDumpDetailsList.Select(l => l.ToolError).DefaultIfEmpty().Sum();
            }
        }

        /// <summary>
        /// Cancel only if user choses cancel i.e Empty BatteryDump list
        /// </summary>
        public override bool IsCancelled
        {
            get
            {
                // An empty list is the only cancel signal; a list holding batteries with tool
                // errors still counts as not cancelled.
                return BatteryDumpDetailsList.Count() == 0;
            }
        }

        /// <summary>
        /// Battery Cancel is never forced to Pass
        /// </summary>
        public override bool ForceCancelToPass
        {
            get
            {
                return false;
            }
            // Writes are discarded so the getter always returns false whatever a caller assigns.
            set
            {
            }
        }

        public string LogData { get; internal set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.AppendLine($"ToolError = {ToolError}");
            result.AppendLine($"IsCancelled = {IsCancelled}");
            result.AppendLine($"ForceCancelToPass = {ForceCancelToPass}");
            result.AppendLine($"NumberOfBatteriesFound = {BatteryDumpDetailsList.Count()}");
            foreach (var battery in BatteryDumpDetailsList)
            {
                // A battery whose data is null still gets a header line, just with an empty index.
                string index = battery.data != null ? battery.data.Index : string.Empty;
                result.AppendLine();
                result.AppendLine($"Battery {index} -----------------------------------------------------------");
                result.Append(battery.ToString());
            }
            // Log text is appended last and only when present, so the battery sections stay first
            // in the output.
            if (!String.IsNullOrEmpty(LogData))
            {
                result.AppendLine();
                result.AppendLine(LogData);
            }
            return result.ToString();
        }
    }

}
