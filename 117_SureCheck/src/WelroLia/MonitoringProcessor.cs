/*
 * Inspects finished diagnostic history records and writes event-log entries when their results
 * call for a notice. ProcessRecord routes by record Id to the battery or storage handler. Each
 * handler turns the record's metadata into compact JSON, checks for a type marker string,
 * deserializes it and passes both the text and the model to a rule method. The rule methods decide
 * which conditions hold and call the notify helpers, which log the reason together with the full
 * JSON. Errors inside the handlers are dropped silently, while anything thrown before them is
 * logged as an error entry.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SureCheck.Models;
using System;
using System.Linq;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class MonitoringProcessor
    {
        #region Tests

        /// <summary>
        /// Name of the event log that every entry written by this class goes to.
        /// </summary>
        static string recordLogname = @"Contoso Diagnostics";

        /// <summary>
        /// Only records whose Id equals one of these two fixed identifiers are processed; all other
        /// records pass through ProcessRecord without effect.
        /// </summary>
        static Guid batteryStatusTestId = new Guid("B088469F-B159-4D7E-B4F9-0F1ED77A95AA");
        static Guid smartCheckTestId = new Guid("94B6E0D7-9193-4478-95EE-63C68953E262");
        #endregion

        public MonitoringProcessor()
        {            
           
        }

        public static void ProcessRecord(HistoryRecord record)
        {
            try
            {
                // A null record throws on Id here and is reported through the catch below instead
                // of escaping to the caller.
                if (record.Id == batteryStatusTestId)
                {
                    ProcessBatteryStatus(record);                                                                                                                             
                }
                else if (record.Id == smartCheckTestId)
                {                    
                    ProcessSmartCheck(record);
                }
            }
            catch (Exception e)
            {
                // Uses a fixed event id and logs only the exception message, not the stack trace.
                new EventLogger(recordLogname).Error("Notification", 418L, "Monitoring Exception: " + e.Message);
            }
        }

        static void ProcessBatteryStatus(HistoryRecord record)
        {
            try
            {
                var metadata = record?.MetaData;
                if (metadata == null) return;

                // Formatting.None gives single-line JSON, so the marker check, the deserialization
                // and the logged text all use the same string.
                var json = metadata.ToString(Newtonsoft.Json.Formatting.None);
                if (string.IsNullOrEmpty(json)) return;

                if (!json.Contains("WelroLia.BatteryDumpMetaData")) return; // Initial check so we don't run this against every test.

                // A deserialization failure lands in the catch below and simply ends processing
                // for this record.
                var batteryDump = FromJson<BatteryDumpMetaDataModel>(json);
                if (batteryDump == null) return;

                ProcessBatteryDumpMetaDataModel(json, batteryDump);
            }
            catch
            {
                // not a diagnostic test we recognize
            }
        }

        static void ProcessSmartCheck(HistoryRecord record)
        {
            try
            {
                var metadata = record?.MetaData;
                if (metadata == null) return;

                var json = metadata.ToString(Newtonsoft.Json.Formatting.None);
                if (string.IsNullOrEmpty(json)) return;

                if (!json.Contains("WelroLia.WinDSTMetaData")) return; // Initial check so we don't run this against every test.

                var smartCheck = FromJson<WinDSTMetaDataModel>(json);
                if (smartCheck == null) return;

                ProcessWinDSTMetaData(json, smartCheck);
            }
            catch 
            {
                // not a diagnostic test we recognize
            }
        }

        static void ProcessBatteryDumpMetaDataModel(string json, BatteryDumpMetaDataModel batteryDump)
        {
            // Flags capacity loss when any battery's last full charge is under half its design
            // capacity; for example 2400 * 100 / 5000 = 48, below 50, so it is flagged.
            // DesignCapacity > 0 prevents division by zero, entries with null data are skipped,
            // and several matching batteries still give one notice.
            if (batteryDump.BatteryDumpDetailsList.Any(d => d.data != null && d.data.DesignCapacity > 0 && d.data.LastFullChargeCapacity >= 0 && ((d.data.LastFullChargeCapacity * 100) / d.data.DesignCapacity) < 50))
            {
                NotifyBatteryIssue(json, EventLoggerInstanceId.BatteryStatusError, "Charge < 50%");
            }

            // Commercial notebooks are checked for BHM state; every other system is checked for
            // the ABO and BCF settings instead, so the two groups never get the same notices.
            if (SystemIsCommercialNoteBook())
            {
                // Both BHM checks can fire for one dump when different batteries fall into
                // different age groups.
                if (batteryDump.BatteryDumpDetailsList.Any(d => GetBHM(d.data) == 1))
                {
                    NotifyBatteryIssue(json, EventLoggerInstanceId.BHM1, "Let Contoso Manage My Battery Charging");
                }                    
                if (batteryDump.BatteryDumpDetailsList.Any(d => GetBHM(d.data) == 2))
                {
                    NotifyBatteryIssue(json, EventLoggerInstanceId.BHM2, "Maximize my battery health");
                }                    
            }
            else
            {
                // ABO and BCF are compared as text ignoring case; a missing or empty value never
                // triggers a notice.
                if (batteryDump.BatteryDumpDetailsList.Any(d => d.data != null && !string.IsNullOrEmpty(d.data.ABO) && d.data.ABO.Equals("Disabled", StringComparison.CurrentCultureIgnoreCase)))
                {
                    NotifyBatteryIssue(json, EventLoggerInstanceId.ABO, "User has disabled Adaptive Battery Optimizer feature in BIOS");
                }
                if (batteryDump.BatteryDumpDetailsList.Any(d => d.data != null && !string.IsNullOrEmpty(d.data.BCF) && d.data.BCF.Equals("100", StringComparison.CurrentCultureIgnoreCase)))
                {
                    NotifyBatteryIssue(json, EventLoggerInstanceId.BCF, "The battery charges up to 100%");
                }                    
            }
        }

        static bool SystemIsCommercialNoteBook()
        {
            var prod = SystemInfo.Instance.SystemInformation.HpProductFamily;
            // Only a notebook whose family class is business or workstation counts; any other
            // computer type or class returns false.
            if (prod.ComputerType != HPComputerType.Notebook) return false;
            if (prod.FamilyClass != HPFamilyClass.Business && prod.FamilyClass != HPFamilyClass.Workstation)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns 1 or 2 only when BHM is "0" and the serial number carries a readable date; every
        /// other case gives -1, which matches neither check in the caller.
        /// </summary>
        static int GetBHM(BatteryDataModel bdm)
        {
            if (bdm == null || string.IsNullOrEmpty(bdm.BHM) || string.IsNullOrEmpty(bdm.SerialNumber)) return -1;
            if (!bdm.BHM.Trim().Equals("0", StringComparison.InvariantCultureIgnoreCase)) return -1;

            // The serial number must split on a single space into exactly two parts, the second a
            // four-digit year, two-digit month and two-digit day joined by slashes; extra spaces
            // give more parts and yield -1.
            var split = bdm.SerialNumber.Trim().Split(' ');
            if (split.Length != 2) return -1;

            if (!DateTime.TryParseExact(split[1], "yyyy'/'MM'/'dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime result)) return -1;
            // The value is whole days since the parsed date, compared with 365 below: 364 days
            // gives 1, 365 gives 2, and a future date gives a negative count and also 2.
            var year = (DateTime.Now - result).Days;
            if (year < 0 || year >= 365) return 2; // 2 = a year or more, or a date in the future

            return 1;   // Age is less than a year
        }

        static void ProcessWinDSTMetaData(string json, WinDSTMetaDataModel metadataObj)
        {
            // Only a Failed result produces a storage notice; any other result is ignored.
            if (metadataObj.Result == ResultMetaDataModel.ETestResultModel.Failed)
            {
                NotifyStorageIssue(json);
            }
        }

        static void NotifyBatteryIssue(string json, EventLoggerInstanceId eventId, string reason)
        {            
            // A new EventLogger is made for each notice; the event id comes from the enum value,
            // and the reason text is logged along with the full JSON.
            EventLogger log = new EventLogger(recordLogname);
            log.Information("BatteryStatusTest", (long)eventId, "BatteryStatusError", reason, json);
        }

        static void NotifyStorageIssue(string json)
        {
            EventLogger log = new EventLogger(recordLogname);
            // Storage notices use a fixed event id and carry no separate reason text, only the
            // JSON.
            log.Information("SmartCheckTest", 419L, "SmartCheckError", json);
        }

        static string AsJson(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
