/*
 * Asks a remote service for help-section links tied to a diagnostics failure. GetSectionUrls
 * builds a CommodityTrackingRequest from the failure ID, the system details, the current culture
 * and a battery CT number taken from the test metadata. It posts the request once through
 * EasClient.TryPostAsync and returns the URL of each section in the reply. GetCtNumber falls back
 * to an empty string whenever it cannot name a failing battery.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using SureCheck.Models;
using Newtonsoft.Json;
using System.Linq;
using System.Globalization;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class CommodityTracking
    {
        public const string EASURL = @"https://api.example/v1/GetNextPage";

        public static IEnumerable<string> GetSectionUrls(string failureID, SystemInfo systemInfo, JObject metadata)
        {
            CommodityTrackingRequest request = new CommodityTrackingRequest()
            {
                Session = 0,
                UseCase = "WINDIAG",
                Context = "FailureId",
                FromPage = "INI",
                BackNav = false,
                LanguageCode = CultureInfo.CurrentCulture.Name,
                UserState = "A",
                CallingSessionId = null,
                EntryGroup = new CommodityTrackingEntryGroup()
                {
                    failureId = failureID,
                    productNo = systemInfo.Product,
                    userCountryCode = GetUserCountryCode(),
                    origin = "Windiag",
                    diagVersion = GetDiagVersion(systemInfo),
                    OSversion = systemInfo.SystemInformation.ServiceVersion.ToString(),
                    OSBuild = systemInfo.SystemInformation.BuildVersion,
                    BCTNumber = GetCtNumber(metadata)
                }
            };
            // This makes one attempt only. On failure EasClient waits two seconds and returns
            // null, so this call can block for the 20-second HTTP timeout plus that pause.
            CommodityTrackingResponse response = EasClient.TryPostAsync<CommodityTrackingResponse>(1, EASURL, request);
            // A null response, or one without sections, yields null rather than an empty sequence,
            // so callers must check for null. Select produces the URLs lazily.
            if (response?.sections == null)
            {
                return null;
            }
            return response.sections.Select(s => s.url);
        }

        private static string GetUserCountryCode()
        {
            try
            {
                // RegionInfo throws ArgumentException for an LCID that has no region, such as a
                // neutral culture, and the country code is then sent empty.
                return new RegionInfo(CultureInfo.CurrentCulture.LCID).TwoLetterISORegionName;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }

        private static string GetDiagVersion(SystemInfo systemInfo)
        {
            IApplicationVersion av = systemInfo.ApplicationVersion;
            // For Major 2, Minor 5 and PatchLevel 11 this gives "2.5.11".
            return $"{av.Major}.{av.Minor}.{av.PatchLevel}";
        }

        private static string GetCtNumber(JObject metadata)
        {
            if (metadata == null)
            {
                return string.Empty;
            }

            string metaString = metadata.ToString(Formatting.None);
            if (string.IsNullOrEmpty(metaString))
            {
                return string.Empty;
            }

            // Battery metadata is recognised only by this type name appearing in the compact JSON
            // text. Any other metadata gives an empty CT number.
            if (metaString.Contains("WelroLia.BatteryMetaData"))
            {
                try
                {
                    BatteryMetaDataModel batteryMetaData = FromJson<BatteryMetaDataModel>(metaString);
                    if (batteryMetaData == null)
                    {
                        return string.Empty;
                    }

                    // A passed test returns no CT number, even if a single slot's result does not
                    // start with OK.
                    if (batteryMetaData.IsTestPassed)
                    {
                        return string.Empty;
                    }

                    // The slots are checked in the order primary, second, third. The CT number of
                    // the first slot whose result does not start with OK, in any case, is
                    // returned, so "ok" counts as passing.
                    if(!batteryMetaData.Primary_TestresultString.StartsWith("OK",StringComparison.InvariantCultureIgnoreCase))
                    {
                        return batteryMetaData.Primary_BatteryCTNumber;
                    }
                    if (!batteryMetaData.Second_TestresultString.StartsWith("OK", StringComparison.InvariantCultureIgnoreCase))
                    {
                        return batteryMetaData.Second_BatteryCTNumber;
                    }
                    if (!batteryMetaData.Third_TestresultString.StartsWith("OK", StringComparison.InvariantCultureIgnoreCase))
                    {
                        return batteryMetaData.Third_BatteryCTNumber;
                    }

                    return string.Empty;
                }
                catch
                {
                    // Deserialization errors end here. So does a null result string, because
                    // calling StartsWith on null throws.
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
