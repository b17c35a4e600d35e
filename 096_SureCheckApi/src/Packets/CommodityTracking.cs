/*
 * Builds a commodity tracking request from a failure ID, system details and optional diagnostic
 * metadata, posts it once through EasClient, and returns each section's URL from the reply.
 * Helpers fill the entry group from the current culture's region, the application version and a
 * battery CT number taken from the metadata. Each helper falls back to an empty string rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SureCheckApi.Models;
using ToolFrameworkPackage;

namespace SureCheckApi.Packets
{
    public class CommodityTracking
    {
        public const string EASURL = "https://eas-api.example/v1/GetNextPage";

        public static async Task<IEnumerable<string>> GetSectionUrlsAsync(string failureID, ISystemInfo systemInfo, ISystemInformation systemInformation, JObject metadata)
        {
            var data = new CommodityTrackingRequest
            {
                Session = 0,
                UseCase = "WINDIAG",
                Context = "FailureId",
                FromPage = "INI",
                BackNav = false,
                LanguageCode = CultureInfo.CurrentCulture.Name,
                UserState = "A",
                CallingSessionId = string.Empty,
                EntryGroup = new CommodityTrackingEntryGroup
                {
                    failureId = failureID,
                    productNo = systemInfo.Product,
                    userCountryCode = GetUserCountryCode(),
                    origin = "Windiag",
                    diagVersion = GetDiagVersion(systemInfo),
                    OSversion = systemInformation.OSVersion,
                    OSBuild = systemInformation.BuildVersion,
                    BCTNumber = GetCtNumber(metadata)
                }
            };
            // A retry count of 1 means exactly one attempt with no delay, and a failed post gives
            // a null response here.
            var response = await EasClient.TryPostAsync<CommodityTrackingResponse>(1, EASURL, data).ConfigureAwait(false);
            // Covers both a null response and a reply without sections, returning an empty
            // sequence instead of null.
            if (response?.sections == null)
            {
                return Enumerable.Empty<string>();
            }
            // Select is deferred, so urls are read when the caller enumerates, and a section
            // without a url yields a null entry.
            return response.sections.Select(s => s.url);
        }

        private static string GetUserCountryCode()
        {
            try
            {
                // Maps the culture's LCID to its region, so en-US gives "US"; if RegionInfo
                // rejects the LCID with ArgumentException, the code is left empty.
                return new RegionInfo(CultureInfo.CurrentCulture.LCID).TwoLetterISORegionName;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }

        static string GetDiagVersion(ISystemInfo systemInfo)
        {
            var ver = systemInfo.ApplicationVersion;
            // Major 3, Minor 2 and PatchLevel 7 become "3.2.7".
            return $"{ver.Major}.{ver.Minor}.{ver.PatchLevel}";
        }

        static string GetCtNumber(JObject metadata)
        {
            if (metadata is null)
            {
                return string.Empty;
            }
            var json = metadata.ToString(Formatting.None);
            if (string.IsNullOrEmpty(json))
            {
                return string.Empty;
            }
            if (json.Contains("WelroLia.BatteryMetaData"))
            {
                try
                {
                    // The whole metadata object is deserialized into the battery model, and any
                    // exception here or in the checks below reaches the catch and yields an empty
                    // string.
                    var batteryInfo = FromJson<BatteryMetaDataModel>(json);
                    if (batteryInfo is null)
                    {
                        return string.Empty;
                    }
                    if (batteryInfo.IsTestPassed)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        // Slots are checked in the order primary, second, third, and the first
                        // whose result does not start with "OK" (case ignored) supplies its CT
                        // number; primary "OK" and second "FAIL" return the second slot's number.
                        if (!batteryInfo.Primary_TestresultString.StartsWith("OK", StringComparison.InvariantCultureIgnoreCase))
                        {
                            return batteryInfo.Primary_BatteryCTNumber;
                        }
                        if (!batteryInfo.Second_TestresultString.StartsWith("OK", StringComparison.InvariantCultureIgnoreCase))
                        {
                            return batteryInfo.Second_BatteryCTNumber;
                        }
                        if (!batteryInfo.Third_TestresultString.StartsWith("OK", StringComparison.InvariantCultureIgnoreCase))
                        {
                            return batteryInfo.Third_BatteryCTNumber;
                        }
                        return string.Empty;
                    }
                }
                catch
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        private static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
