/*
 * Turns test history records into monitoring events. ProcessRecord picks a handler by matching the
 * record's Id against two GUIDs parsed from Strings. Each handler writes the record's metadata as
 * compact JSON and skips it unless that text contains Strings.TestName. It then deserializes the
 * JSON into a model and passes both on. The battery path can raise up to three events: a capacity
 * check, then either two manufacturing-date checks or two ABO/BCF flag checks, chosen by IsEon.
 * The smart-check path logs only failed results, and every event goes through a new EventLogger
 * with the raw JSON attached.
 */
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SureCheckApi.Models;
using ToolFrameworkPackage;

namespace SureCheckApi.Packets
{
        public class MonitoringProcessor
        {
                /// <summary>
                /// Shared log name for both the error log in ProcessRecord and every monitoring
                /// event.
                /// </summary>
                private static readonly string recordLogname = Strings.SureCheck;
                /// <summary>
                /// These ids are parsed once, when the type is first used, and ProcessRecord
                /// compares record.Id against them.
                /// </summary>
                private static readonly Guid batteryStatusTestId = new Guid(Strings.bg_battery);

                private static readonly Guid smartCheckTestId = new Guid(Strings.hdd_smartcheck);

                /// <summary>
                /// Read only by IsEon, on the battery path.
                /// </summary>
                private ISystemInformation SystemInformation;

                public MonitoringProcessor(ISystemInformation systemInformation) {
                        SystemInformation = systemInformation;
                }

                /// <summary>
                /// Only the two known test ids are handled; any other record is ignored. A null
                /// record fails at the Id comparison and is logged by the catch below. The handlers
                /// catch their own exceptions, so parsing failures inside them never reach this
                /// catch.
                /// </summary>
                public void ProcessRecord(HistoryRecord record)
                {
                        try
                        {
                                // Battery Status Test
                                if(record.Id == batteryStatusTestId)
                                {
                                        ProcessBatteryStatusRecord(record);
                                }
                                // SmartCheck
                                else if(record.Id == smartCheckTestId)
                                {
                                        ProcessSmartCheckRecord(record);
                                }
                        }
                        catch(Exception e)
                        {
                                new EventLogger(recordLogname).ErrorAsync(Strings.mp_ProcessRecord, EventLoggerInstanceId.ProcessRecordException, Strings.exception_message + e.Message);
                        }
                }

                /// <summary>
                /// Logs monitoring events for a battery status record that carries the test name in its metadata
                /// </summary>
                /// <param name="record"></param>
                private void ProcessBatteryStatusRecord(HistoryRecord record)
                {
                        try
                        {
                                var meta = record?.MetaData;


                                if(meta == null) return;

                                // Formatting.None gives compact JSON. This same text is both
                                // deserialized and attached to each event the record raises.
                                string metaJson = meta.ToString(Formatting.None);
                                if(string.IsNullOrEmpty(metaJson)) return; ;

                                // This is a plain substring test on the JSON text, not a property
                                // lookup, so the key text appearing anywhere in the metadata
                                // passes.
                                if(!metaJson.Contains(Strings.TestName)) return;

                                // Malformed JSON throws and ends in the empty catch below. The
                                // JSON text null yields null, which the next line handles.
                                BatteryDumpMetaDataModel batteryMetaData = Serializer<BatteryDumpMetaDataModel>(metaJson);

                                if(batteryMetaData == null) return;

                                ProcessBatteryRecord(metaJson, batteryMetaData);
                        }
                        catch { }
                }

                /// <summary>
                /// Logs a monitoring event for a smart check record that carries the test name in its metadata
                /// </summary>
                /// <param name="record"></param>
                private static void ProcessSmartCheckRecord(HistoryRecord record)
                {
                        try
                        {
                                var meta = record?.MetaData;


                                if(meta == null) return;

                                string metaJson = meta.ToString(Formatting.None);
                                if(string.IsNullOrEmpty(metaJson)) return; ;

                                // Same substring filter as the battery path; records without the
                                // test name key raise nothing.
                                if(!metaJson.Contains(Strings.TestName)) return;

                                WinDSTMetaDataModel winDSTMetaData = Serializer<WinDSTMetaDataModel>(metaJson);

                                if(winDSTMetaData == null) return;

                                ProcessHDDRecord(metaJson, winDSTMetaData);
                        }
                        catch { }
                }
                /// <summary>
                /// Each check uses Any over every battery entry, so a check logs at most one event
                /// however many batteries match. Entries with null data never match. The capacity
                /// check always runs, and IsEon then selects either the date checks or the flag
                /// checks, never both.
                /// </summary>
                private void ProcessBatteryRecord(string meta, BatteryDumpMetaDataModel batteryMetaData)
                {
                        // DesignCapacity > 0 guards the division. Example: design 4000 and last
                        // full charge 1800 give 180000 / 4000 = 45, below 50, so the event is
                        // logged. A last full charge of 2000 gives 50 and logs nothing.
                        if(batteryMetaData.BatteryDumpDetailsList.Any(i => i.data != null && i.data.DesignCapacity > 0 && i.data.LastFullChargeCapacity >= 0 && ((i.data.LastFullChargeCapacity * 100) / i.data.DesignCapacity) < 50))
                        {
                                LogMonitoringEvent(meta, EventLoggerInstanceId.BatteryCapacityLessThanFiftyPercentOfDesignValue, Strings.BatteryCapacityLessThanFiftyPercentOfDesignValue);
                        }

                        if(IsEon())
                        {
                                // GetDateDifferenceCheckResult is evaluated separately for each
                                // Any, so the list may be scanned twice. One entry yields a single
                                // code, but two different entries can raise both events.
                                if(batteryMetaData.BatteryDumpDetailsList.Any(i => GetDateDifferenceCheckResult(i.data) == 1))
                                {
                                        LogMonitoringEvent(meta, EventLoggerInstanceId.BatteryManufacturingDateMoreThanFiftyRemainingDays, Strings.BatteryManufacturingDateMoreThanFiftyRemainingDays);
                                }

                                if(batteryMetaData.BatteryDumpDetailsList.Any(i => GetDateDifferenceCheckResult(i.data) == 2))
                                {
                                        LogMonitoringEvent(meta, EventLoggerInstanceId.BatteryManufacturingDateMoreThanOneYear, Strings.BatteryManufacturingDateMoreThanOneYear);
                                }
                        }
                        else
                        {
                                // ABO must be non-empty and equal Strings.True, ignoring case
                                // under the current culture; the BCF check below applies the same
                                // rule.
                                if(batteryMetaData.BatteryDumpDetailsList.Any(i => i.data != null && !string.IsNullOrEmpty(i.data.ABO) && i.data.ABO.Equals(Strings.True, StringComparison.CurrentCultureIgnoreCase)))
                                {
                                        LogMonitoringEvent(meta, EventLoggerInstanceId.BatteryABOStatusColumnTrue, Strings.BatteryABOStatusColumnTrue);
                                }

                                if(batteryMetaData.BatteryDumpDetailsList.Any(i => i.data != null && !string.IsNullOrEmpty(i.data.BCF) && i.data.BCF.Equals(Strings.True, StringComparison.CurrentCultureIgnoreCase)))
                                {
                                        LogMonitoringEvent(meta, EventLoggerInstanceId.BatteryBCFStatusColumnTrue, Strings.BatteryBCFStatusColumnTrue);
                                }
                        }
                }

                /// <summary>
                /// True only for a laptop whose family class is Workstation or Thin_Client. A null
                /// product family throws here, which ends the battery handler through its empty
                /// catch.
                /// </summary>
                private bool IsEon()
                {
                        IHpProductFamily productFamily = SystemInformation.HpProductFamily;

                        if(productFamily.ComputerType != HPComputerType.Laptop) return false;

                        return (productFamily.FamilyClass == HPFamilyClass.Workstation || productFamily.FamilyClass == HPFamilyClass.Thin_Client);
                }

                /// <summary>
                /// Checks the BHM string and the age of the manufacturing date taken from the serial number.
                /// </summary>
                /// <param name="batteryInfo">Battery information record, can be null</param>
                /// <returns>1 if manufacturing date is less than 365 days old, 2 if it is 365 days or more old or lies in the future, -1 if the record is null, does not contain BHM or fails to parse a valid manufacturing date. </returns>
                private static int GetDateDifferenceCheckResult(BatteryDataModel batteryInfo)
                {
                        // Returns -1 for a null record or an empty BHM or serial number, before
                        // any parsing.
                        if(batteryInfo == null || String.IsNullOrEmpty(batteryInfo.BHM) || String.IsNullOrEmpty(batteryInfo.SerialNumber))
                        {
                                return -1;
                        }

                        // BHM is trimmed, then compared ignoring case with
                        // Strings.BHM_IdentificationString; any other value returns -1.
                        if(!batteryInfo.BHM.Trim().Equals(Strings.BHM_IdentificationString, StringComparison.InvariantCultureIgnoreCase))
                        {
                                return -1;
                        }

                        // The trimmed serial must split on single spaces into exactly two parts,
                        // with the date second. Two adjacent spaces create an empty part and a
                        // count of three, which returns -1.
                        var parts = batteryInfo.SerialNumber.Trim().Split(' ');
                        if(parts.Length != 2)
                        {
                                return -1;
                        }

                        DateTime manufacturingDate;
                        string dateString = parts[1];
                        // The date text must match Strings.SerialDate exactly under the invariant
                        // culture.
                        if(!DateTime.TryParseExact(dateString, Strings.SerialDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out manufacturingDate))
                        {
                                return -1; // incorrect serial number
                        }

                        // TimeSpan.Days truncates toward zero and uses local time. Example: a date
                        // made 400 days ago gives 400 and returns 2, and 100 days ago returns 1. A
                        // date ten days ahead gives a negative count and returns 2.
                        int days = (DateTime.Now - manufacturingDate).Days;
                        if(days < 0 || days >= 365)
                        {
                                return 2; // Check to verify that the Manufacturing Date more than [X] year old
                        }

                        return 1; // Check to verify that the Manufacturing Date more than [X] days old
                }
                /// <summary>
                /// Only a Failed result logs; any other Result value produces no event.
                /// </summary>
                private static void ProcessHDDRecord(string meta, WinDSTMetaDataModel winDSTMetaData)
                {
                        if(winDSTMetaData.Result == WinDSTMetaDataModel.ETestResultModel.Failed)
                        {
                                LogMonitoringEvent(meta);
                        }
                }
                /// <summary>
                /// Creates a new EventLogger per call under recordLogname. It passes the event id,
                /// the optional detail text and the metadata JSON as the last argument.
                /// </summary>
                private static void LogMonitoringEvent(string meta, EventLoggerInstanceId code, string detail = null)
                {
                        new EventLogger(recordLogname).InformationAsync(Strings.ReportMSIEvent, code, Strings.DetailMonitoringEvent, detail, meta);
                }
                /// <summary>
                /// Uses the fixed SmartCheckResultFailed id and passes the metadata JSON fourth,
                /// with no detail argument.
                /// </summary>
                private static void LogMonitoringEvent(string meta)
                {
                        new EventLogger(recordLogname).InformationAsync(Strings.ReportMSIEvent, EventLoggerInstanceId.SmartCheckResultFailed, Strings.DetailMonitoringEvent, meta);
                }
                /// <summary>
                /// A thin wrapper over JsonConvert.DeserializeObject. Malformed JSON throws, and
                /// the JSON text null returns default(T).
                /// </summary>
                private static T Serializer<T>(string meta)
                {
                        return JsonConvert.DeserializeObject<T>(meta);
                }

        }
}
