/*
 * Reads a result for a UEFI thermal test out of the event data held in DataFromUi. It exposes
 * entries of its ceement dictionary as properties, derives cancellation and a tool error code from
 * those entries and its flags, and formats a text report. Every member dereferences DataFromUi, so
 * it must be set before any member is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Text;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Uefi;
using Newtonsoft.Json;

namespace WelroLia
{
    #region UefiThermalTestResultMetaData
    public class UefiThermalTestResultMetaData : ResultMetaData
    {
        public UefiDiagnosticsEventArgs DataFromUi { get; set; }

        #region Ceement Interface Members
        /// <summary>
        /// Looks up one ceement entry and returns the StringTable fallback value when the key is
        /// absent, so callers never get a KeyNotFoundException; ceement itself must not be null.
        /// </summary>
        private string getCementValue(string key)
        {
            if(this.DataFromUi.ceement.ContainsKey(key))
            {
                return this.DataFromUi.ceement[key];
            }
            return StringTable.GetString2();
        }

        /// <summary>
        /// Each of these four read-only properties reads one ceement entry under a StringTable key.
        /// JsonIgnore keeps them out of JSON output, so they are always recomputed from DataFromUi
        /// rather than stored.
        /// </summary>
        [Ceement("_d0")]
        [JsonIgnore]
        public string ResultStatus
        {
            get
            {
                return getCementValue(StringTable.GetString96());
            }
        }

        [Ceement("d48")]
        [JsonIgnore]
        public string FirstReading
        {
            get
            {
                return getCementValue(StringTable.GetString97());
            }
        }

        [Ceement("d49")]
        [JsonIgnore]
        public string SecondReading
        {
            get
            {
                return getCementValue(StringTable.GetString98());
            }
        }

        [Ceement("_e0")]
        [JsonIgnore]
        public string failureCode
        {
            get
            {
                return getCementValue(StringTable.GetString99());
            }
                
        }
        #endregion Ceement Interface Members

        #region ResultMetadata Members

        public override bool ForceCancelToPass { get; set; }

        /// <summary>
        /// The flags are checked in order and the first match decides. A pending result decides
        /// alone from the status entry, so the later flags are not consulted. Otherwise any of user
        /// cancel, missing input, an unmet criterion or diagnostics unable to run counts as
        /// cancelled. Example: no pending result, not canceled, input received, bitlocker criterion
        /// false gives true.
        /// </summary>
        public override bool IsCancelled
        {
            get
            {
                if(DataFromUi.haspendingresult)
                {
                    // A pending result with no status entry counts as cancelled.
                    if(string.IsNullOrEmpty(this.ResultStatus))
                    {
                        return true;
                    }
                    else
                    {
                        // The status must be numeric here, since Convert.ToInt32 throws
                        // FormatException on other text; only a value of 2 counts as cancelled.
                        return Convert.ToInt32(this.ResultStatus) == 2;
                    }
                }
                else if(DataFromUi.usercanceled)
                {
                    return true;
                }
                else if(!DataFromUi.userinputreceived)
                {
                    return true;
                }
                else if(!DataFromUi.bitlockermeetscriteria)
                {
                    return true;
                }
                else if(!DataFromUi.fastbootmeetscriteria)
                {
                    return true;
                }
                else if(!DataFromUi.pincyclemeetscriteria)
                {
                    return true;
                }
                else if(!DataFromUi.uefidiagnosticscanrun)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set 
            { 
            }
        }

        /// <summary>
        /// The result is nonzero only when the status parses to 3. Then the failure code is parsed
        /// as an integer, or 1 is returned when it equals the lookup fallback, as it does for a
        /// missing key. Example: status "3" with failure code "7" gives 7, and status "1" gives 0.
        /// </summary>
        public override int ToolError
        {
            get
            {
                if(string.IsNullOrEmpty(ResultStatus))
                {
                    return 0;
                }
                else
                {
                    if(Convert.ToInt32(this.ResultStatus) == 3)
                    {
                        if(failureCode == StringTable.GetString2())
                        {
                            return 1;
                        }
                        else
                        {
                            return Convert.ToInt32(failureCode);
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }

        #endregion ResultMetadata Members

        #region Private Helper Functions
        /// <summary>
        /// Maps a flag to one of two StringTable labels used in the report.
        /// </summary>
        private string boolToString(bool tof)
        {
            if(tof)
            {
                return StringTable.GetString101();
            }
            else
            {
                return StringTable.GetString100();
            }
        }
        #endregion Private Helper Functions

        #region Override object functions
        /// <summary>
        /// Builds the report from three criteria lines. After them comes either one line for a
        /// pending result with no entries, or one key, separator and value line per ceement entry,
        /// in the dictionary's enumeration order.
        /// </summary>
        public override string ToString()
        {
            string returnString = StringTable.GetString2();
            returnString += StringTable.GetString102() + boolToString(DataFromUi.pincyclemeetscriteria) + Environment.NewLine;
            returnString += StringTable.GetString103() + boolToString(DataFromUi.bitlockermeetscriteria) + Environment.NewLine;
            returnString += StringTable.GetString104() + boolToString(DataFromUi.uefidiagnosticsmeetcriteria) + Environment.NewLine;

            if(DataFromUi.haspendingresult && !DataFromUi.ceement.Any())
            { 
                returnString += StringTable.GetString105() + Environment.NewLine;
            }
            else
            {
                foreach(KeyValuePair<string, string> pair in DataFromUi.ceement)
                {
                    returnString += pair.Key + StringTable.GetString106() + pair.Value + Environment.NewLine;
                }
            }
            
            return returnString;
        }
        #endregion Override object functions
    }
    #endregion UefiThermalTestResultMetaData
}
