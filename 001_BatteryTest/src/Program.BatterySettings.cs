/*
 * Reads battery-related BIOS settings through WMI queries on the HP_BIOSSetting class in
 * root\HP\InstrumentedBIOS. Each setting's Value string is turned into an integer, enum or label
 * by searching for the option written with a leading asterisk. Each getter returns true for a
 * recognized value. It logs and returns false for a blank, missing or unexpected value or a
 * ManagementException, and several getters write -1 or BAT_UNKNOWN into their ref argument so the
 * caller can show N/A. SetAdaptiveBatteryExtenderString chains two getters into one label,
 * GetBatteryDateFromSerialNumber pulls a date out of a serial string, and NonHPBatteryDetection
 * sets per-battery flags from each battery's BIOS XML.
 */
using System;
using System.Xml;
using System.Linq;
using System.Management;

namespace BatteryTest
{
    partial class Program
    {
        /// <summary>
        /// Reads the "Battery Care Function" setting and maps it to 100, 80 or 50. The Value string
        /// is searched for "*100", then "*80", then "*50", so for "100,*80,50" the first test fails
        /// and BatteryCare becomes 80. BatteryCare is left as passed when the setting is blank or
        /// absent, and is set to -1 only for an unrecognized value or a WMI error.
        /// </summary>
        private bool GetBatteryCareFunction(ref int BatteryCare)
        {
            string buffer = "";
            bool registryEntryFound = false;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\HP\\InstrumentedBIOS",
                    "SELECT * FROM HP_BIOSSetting where Name='Battery Care Function'");
                ManagementObjectCollection instances = searcher.Get();
                // If several instances match, the last non-null Value is kept. A null Value on any
                // instance ends the method with false at once.
                foreach (ManagementObject instance in instances)
                {
                    PropertyDataCollection properties = instance.Properties;
                    if (properties["Value"].Value != null)
                    {
                        registryEntryFound = true;
                        buffer = properties["Value"].Value.ToString();
                    }
                    else
                    {
                        WriteDebugLogs("Battery Care Function section was blank.");
                        return false;
                    }
                }
                // An empty result set leaves the flag false, which is how an absent setting is
                // told apart from a blank one.
                if (!registryEntryFound)
                {
                    WriteDebugLogs("Battery Care Function section was not found.");
                    return false;
                }

                // The tests need a starred option; an unstarred "100" in the option list does not
                // match "*100".
                if (buffer.Contains("*100"))
                {
                    BatteryCare = 100;
                    WriteDebugLogs("Battery Care Function section was set to 100.");
                }
                else if (buffer.Contains("*80"))
                {
                    BatteryCare = 80;
                    WriteDebugLogs("Battery Care Function section was set to 80.");
                }
                else if (buffer.Contains("*50"))
                {
                    BatteryCare = 50;
                    WriteDebugLogs("Battery Care Function section was set to 50.");
                }
                else
                {
                    WriteDebugLogs("Battery Care Function section was not as expected.");
                    // The blank and not-found paths above return before reaching here, so only an
                    // unrecognized value or a WMI error writes -1.
                    BatteryCare = -1; // Set to -1 for Displaying N/A
                    return false;
                }

            }
            catch (ManagementException e)
            {
                DebugPrint("An error occurred while querying for WMI data: " + e.Message);
                WriteDebugLogs("An error occurred while querying for WMI data: " + e.Message);
                BatteryCare = -1; // Set to -1 for Displaying N/A
                return false;
            }
            return true;

        } // End GetBatteryCareFunction()

        /// <summary>
        /// Reads the "Adaptive Battery Extender" setting as 1 for enabled or 0 for disabled. Unlike
        /// GetBatteryCareFunction, a missing Extender setting does not fail here: control falls out
        /// of the first try block to a second query for "Adaptive Battery Optimizer", parsed the
        /// same way into the same argument. A blank value, an unrecognized value or a WMI error in
        /// the first query returns false without trying the second query.
        /// </summary>
        private bool GetAdaptiveBatteryExtender(ref int AdaptiveBatteryExtender)
        {
            string buffer = "";
            bool registryEntryFound = false;

            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\HP\\InstrumentedBIOS",
                    "SELECT * FROM HP_BIOSSetting where Name='Adaptive Battery Extender'");
                ManagementObjectCollection instances = searcher.Get();
                foreach (ManagementObject instance in instances)
                {
                    PropertyDataCollection properties = instance.Properties;
                    if (properties["Value"].Value != null)
                    {
                        registryEntryFound = true;
                        buffer = properties["Value"].Value.ToString();
                    }
                    else
                    {
                        WriteDebugLogs("Adaptive Battery Extender section was blank.");
                        return false;
                    }
                }
                // With no Extender instance, this only logs and drops to the Optimizer query
                // below. registryEntryFound stays false, so the second block can reuse it as its
                // own found flag.
                if (!registryEntryFound)
                {
                    WriteDebugLogs("Adaptive Battery Extender section was not found.");
                }
                else
                {
                    // Every recognized branch returns, so the second query runs only when the
                    // first returned no instances.
                    if (buffer.Contains("*Enable"))
                    {
                        AdaptiveBatteryExtender = 1;
                        WriteDebugLogs("Adaptive Battery Extender section shows *Enabled.");
                        return true;
                    }
                    else if (buffer.Contains("*Disable"))
                    {
                        AdaptiveBatteryExtender = 0;
                        WriteDebugLogs("Adaptive Battery Extender section shows *Disabled.");
                        return true;
                    }
                    else
                    {
                        WriteDebugLogs("Adaptive Battery Extender section was not as expected.");
                        // An unrecognized Extender value ends the method here; the Optimizer
                        // setting is not consulted in that case.
                        AdaptiveBatteryExtender = -1; // Set to -1 for Displaying N/A
                        return false;
                    }
                }

            }
            catch (ManagementException e)
            {
                DebugPrint("An error occurred while querying for WMI data: " + e.Message);
                WriteDebugLogs("An error occurred while querying for WMI data: " + e.Message);
                AdaptiveBatteryExtender = -1; // Set to -1 for Displaying N/A
                return false;
            }

            // Reached only when the Extender query returned no instances. It writes to the same
            // AdaptiveBatteryExtender argument, so callers cannot tell which setting supplied the
            // value.
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\HP\\InstrumentedBIOS",
                    "SELECT * FROM HP_BIOSSetting where Name='Adaptive Battery Optimizer'");
                ManagementObjectCollection instances = searcher.Get();
                foreach (ManagementObject instance in instances)
                {
                    PropertyDataCollection properties = instance.Properties;
                    if (properties["Value"].Value != null)
                    {
                        registryEntryFound = true;
                        buffer = properties["Value"].Value.ToString();
                    }
                    else
                    {
                        WriteDebugLogs("Adaptive Battery Optimizer section was blank.");
                        return false;
                    }
                }
                // Still false only if this second query also returned no instances, so the setting
                // counts as absent under both names.
                if (!registryEntryFound)
                {
                    WriteDebugLogs("Adaptive Battery Optimizer section was not found.");
                    return false;
                }
                else
                {
                    if (buffer.Contains("*Enable"))
                    {
                        AdaptiveBatteryExtender = 1;
                        WriteDebugLogs("Adaptive Battery Optimizer section shows *Enabled.");
                        return true;
                    }
                    else if (buffer.Contains("*Disable"))
                    {
                        AdaptiveBatteryExtender = 0;
                        WriteDebugLogs("Adaptive Battery Optimizer section shows *Disabled.");
                        return true;
                    }
                    else
                    {
                        WriteDebugLogs("Adaptive Battery Optimizer section was not as expected.");
                        AdaptiveBatteryExtender = -1; // Set to -1 for Displaying N/A
                        return false;
                    }
                }

            }
            catch (ManagementException e)
            {
                DebugPrint("An error occurred while querying for WMI data: " + e.Message);
                WriteDebugLogs("An error occurred while querying for WMI data: " + e.Message);
                // Unlike the first catch, this one does not write -1, so AdaptiveBatteryExtender
                // keeps the value the caller passed in.
                return false;
            }
        } // End of GetAdaptiveBatteryExtender

        /// <summary>
        /// Reads the activation status as 1 for activated or 0 for not activated. It uses the same
        /// two-stage pattern as GetAdaptiveBatteryExtender: "Adaptive Battery Extender Status" is
        /// tried first, and "Adaptive Battery Optimizer Status" only when that returns no
        /// instances. Blank, unrecognized or failing first queries return false without trying the
        /// second.
        /// </summary>
        private bool GetAdaptiveBatteryExtenderStatus(ref int AdaptiveBatteryExtenderStatus)
        {
            string buffer = "";
            bool registryEntryFound = false;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\HP\\InstrumentedBIOS",
                    "SELECT * FROM HP_BIOSSetting where Name='Adaptive Battery Extender Status'");
                ManagementObjectCollection instances = searcher.Get();
                foreach (ManagementObject instance in instances)
                {
                    PropertyDataCollection properties = instance.Properties;
                    if (properties["Value"].Value != null)
                    {
                        registryEntryFound = true;
                        buffer = properties["Value"].Value.ToString();
                    }
                    else
                    {
                        WriteDebugLogs("Adaptive Battery Extender Status section was blank.");
                        return false;
                    }
                }
                if (!registryEntryFound)
                {
                    // A missing Status setting is only logged, and control falls through to the
                    // Optimizer Status query after the try block.
                    WriteDebugLogs("Adaptive Battery Extender Status section was not found.");
                }
                else
                {
                    // "*Not Activated" does not contain "*Activated" because a space follows its
                    // asterisk, so a single starred option cannot satisfy both tests.
                    if (buffer.Contains("*Activated"))
                    {
                        AdaptiveBatteryExtenderStatus = 1;
                        WriteDebugLogs("Adaptive Battery Extender Status section shows *Activated.");
                        return true;
                    }
                    else if (buffer.Contains("*Not Activated"))
                    {
                        AdaptiveBatteryExtenderStatus = 0;
                        WriteDebugLogs("Adaptive Battery Extender Status section shows *Not Activated.");
                        return true;
                    }
                    else
                    {
                        WriteDebugLogs("Adaptive Battery Extender Status section was not as expected.");
                        AdaptiveBatteryExtenderStatus = -1; // Set to -1 for Displaying N/A
                        return false;
                    }
                }

            }
            catch (ManagementException e)
            {
                DebugPrint("An error occurred while querying for WMI data: " + e.Message);
                WriteDebugLogs("An error occurred while querying for WMI data: " + e.Message);
                AdaptiveBatteryExtenderStatus = -1; // Set to -1 for Displaying N/A
                return false;
            }

            // Reached only when the first status query found no instances, so registryEntryFound
            // is still false on entry.
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\HP\\InstrumentedBIOS",
                    "SELECT * FROM HP_BIOSSetting where Name='Adaptive Battery Optimizer Status'");
                ManagementObjectCollection instances = searcher.Get();
                foreach (ManagementObject instance in instances)
                {
                    PropertyDataCollection properties = instance.Properties;
                    if (properties["Value"].Value != null)
                    {
                        registryEntryFound = true;
                        buffer = properties["Value"].Value.ToString();
                    }
                    else
                    {
                        WriteDebugLogs("Adaptive Battery Extender Status section was blank.");
                        return false;
                    }
                }
                if (!registryEntryFound)
                {
                    WriteDebugLogs("Adaptive Battery Extender Status section was not found.");
                    return false;
                }
                else
                {
                    if (buffer.Contains("*Activated"))
                    {
                        AdaptiveBatteryExtenderStatus = 1;
                        WriteDebugLogs("Adaptive Battery Extender Status section shows *Activated.");
                        return true;
                    }
                    else if (buffer.Contains("*Not Activated"))
                    {
                        AdaptiveBatteryExtenderStatus = 0;
                        WriteDebugLogs("Adaptive Battery Extender Status section shows *Not Activated.");
                        return true;
                    }
                    else
                    {
                        WriteDebugLogs("Adaptive Battery Extender Status section was not as expected.");
                        AdaptiveBatteryExtenderStatus = -1; // Set to -1 for Displaying N/A
                        return false;
                    }
                }

            }
            catch (ManagementException e)
            {
                DebugPrint("An error occurred while querying for WMI data: " + e.Message);
                WriteDebugLogs("An error occurred while querying for WMI data: " + e.Message);
                // As in the first catch, -1 marks the status as N/A for display.
                AdaptiveBatteryExtenderStatus = -1; // Set to -1 for Displaying N/A
                return false;
            }
        } // End of GetAdaptiveBatteryExtenderStatus

        /// <summary>
        /// Builds a display label from the two getters, and every branch assigns
        /// AdaptiveExtenderString. If the extender setting is unreadable or unrecognized, the label
        /// is "Not Supported". Extender 0 gives "Disabled/Not Activated" without querying the
        /// status. Extender 1 with status 1 gives "Enabled/Activated". Extender 1 with status 0, or
        /// with a status that could not be read, gives "Enabled/Not Activated".
        /// </summary>
        private void SetAdaptiveBatteryExtenderString(ref string AdaptiveExtenderString)
        {
            // Both start at -1, and a true return from either getter always overwrites its
            // variable with 0 or 1, so the tests below see only those two values.
            int BatteryExtender = -1;
            int BatteryExtenderStatus = -1;

            if (GetAdaptiveBatteryExtender(ref BatteryExtender))
            {
                if (BatteryExtender == 0)
                {
                    AdaptiveExtenderString = "Disabled/Not Activated";
                }
                else
                {
                    // The status is queried only once the extender is known to be enabled.
                    if (GetAdaptiveBatteryExtenderStatus(ref BatteryExtenderStatus))
                    {
                        if (BatteryExtenderStatus == 1)
                        {
                            AdaptiveExtenderString = "Enabled/Activated";
                        }
                        else
                        {
                            AdaptiveExtenderString = "Enabled/Not Activated";
                        }
                    }
                    else
                    {
                        AdaptiveExtenderString = "Enabled/Not Activated";
                    }
                }
            }
            else
            {
                AdaptiveExtenderString = "Not Supported";
            }
        } // End of SetAdaptiveBatteryExtenderString

        /// <summary>
        /// Copies the BIOS "Serial Number" setting verbatim into serialNumber without parsing it.
        /// It returns true when at least one instance had a non-null Value. On a WMI error or an
        /// absent setting, serialNumber is left unchanged.
        /// </summary>
        public bool GetSystemSerialNumber(ref string serialNumber)
        {
            bool registryEntryFound = false;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\HP\\InstrumentedBIOS",
                    "SELECT * FROM HP_BIOSSetting where Name='Serial Number'");
                ManagementObjectCollection instances = searcher.Get();
                // A null Value on a later instance returns false even though serialNumber may
                // already hold the text from an earlier instance.
                foreach (ManagementObject instance in instances)
                {
                    PropertyDataCollection properties = instance.Properties;
                    if (properties["Value"].Value != null)
                    {
                        registryEntryFound = true;
                        serialNumber = properties["Value"].Value.ToString();
                    }
                    else
                    {
                        WriteDebugLogs("Serial Number section was blank.");
                        return false;
                    }
                }                
                if (!registryEntryFound)
                {
                    WriteDebugLogs("Serial Number section was not found.");
                    return false;
                }
            }
            catch (ManagementException e)
            {
                DebugPrint("An error occurred while querying for WMI data: " + e.Message);
                WriteDebugLogs("An error occurred while querying for WMI data: " + e.Message);
                return false;
            }
            return true;
        } // End GetSystemSerialNumber()

        /// <summary>
        /// Uses the same pattern as GetBatteryCareFunction but maps the starred option text to a
        /// BAT_HEALTH_MAN_OPTIONS member. BAT_UNKNOWN is written only for an unrecognized value or
        /// a WMI error. A blank or absent setting returns false and leaves the argument as passed.
        /// </summary>
        private bool GetBatteryHealthManager(ref BAT_HEALTH_MAN_OPTIONS BatteryHealthManager)
        {
            string buffer = "";
            bool registryEntryFound = false;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\HP\\InstrumentedBIOS",
                    "SELECT * FROM HP_BIOSSetting where Name='Battery Health Manager'");
                ManagementObjectCollection instances = searcher.Get();
                foreach (ManagementObject instance in instances)
                {
                    PropertyDataCollection properties = instance.Properties;
                    if (properties["Value"].Value != null)
                    {
                        registryEntryFound = true;
                        buffer = properties["Value"].Value.ToString();
                    }
                    else
                    {
                        WriteDebugLogs("Battery Health Manager section was blank.");
                        return false;
                    }
                }
                if (!registryEntryFound)
                {
                    WriteDebugLogs("Battery Health Manager section was not found.");
                    return false;
                }

                // String.Contains is ordinal and case-sensitive, so the starred option text must
                // match this wording exactly.
                if (buffer.Contains("*Maximize my battery health"))
                {
                    BatteryHealthManager = BAT_HEALTH_MAN_OPTIONS.BAT_MAX_HEALTH;
                    WriteDebugLogs("Battery Health Manager section was set to \"Maximize my battery health\".");
                }
                else if (buffer.Contains("*Let HP manage my battery charging"))
                {
                    BatteryHealthManager = BAT_HEALTH_MAN_OPTIONS.BAT_HP_MAN;
                    WriteDebugLogs("Battery Health Manager section was set to \"Let HP manage my battery charging\".");
                }
                else if (buffer.Contains("*Maximize my battery duration"))
                {
                    BatteryHealthManager = BAT_HEALTH_MAN_OPTIONS.BAT_MAX_DUR;
                    WriteDebugLogs("Battery Health Manager section was set to \"Maximize my battery duration\".");
                }
                else
                {
                    WriteDebugLogs("Battery Health Manager section was not as expected.");
                    BatteryHealthManager = BAT_HEALTH_MAN_OPTIONS.BAT_UNKNOWN; // Set to unknown for Displaying N/A
                    return false;
                }
            }
            catch (ManagementException e)
            {
                DebugPrint("An error occurred while querying for WMI data: " + e.Message);
                WriteDebugLogs("An error occurred while querying for WMI data: " + e.Message);
                BatteryHealthManager = BAT_HEALTH_MAN_OPTIONS.BAT_UNKNOWN; // Set to unknown for Displaying N/A
                return false;
            }
            return true;

        } // End GetBatteryHealthManager

        /// <summary>
        /// Extracts a date from SerialNumber by looking for a ten-character token that starts right
        /// after a whitespace character; a date at the very start of the string is never found. The
        /// yyyy/mm/dd layout is searched first, and mm/dd/yyyy only if no match was found. The
        /// method returns true and writes all three outputs only when month is 1 to 12, day 1 to 31
        /// and year above 1999. Otherwise the outputs are untouched.
        /// </summary>
        bool GetBatteryDateFromSerialNumber(string SerialNumber, ref uint MFGYear, ref uint MFGMonth, ref uint MFGDay )
        {
            int index;
            uint year;
            uint month;
            uint day;

            bool FormatFound = false;
            // The placeholders are letters, so the digit test below fails until a slash-aligned
            // substring has been copied in.
            string tempMonth = "MM";
            string tempDay = "DD";
            string tempYear = "YYYY";

            // Search for date format of type yyyy/mm/dd

            for (index = 0; index < SerialNumber.Length; index++)
            {
                // Characters other than these six whitespace characters are skipped; index marks
                // the separator in front of a candidate date.
                if ((!SerialNumber[index].Equals(' ')) &&
                   (!SerialNumber[index].Equals('\t')) &&
                   (!SerialNumber[index].Equals('\n')) &&
                   (!SerialNumber[index].Equals('\r')) &&
                   (!SerialNumber[index].Equals('\f')) &&
                   (!SerialNumber[index].Equals('\v')))
                {
                    continue;
                }
                // The date spans index+1 through index+10, so index+10 must be a valid position.
                // For "ABC 2019/05/21", which has length 14, the space is at index 3, 13 is below
                // 14, and the scan goes on.
                if ((index + 10) >= SerialNumber.Length)
                {
                    break;
                }
                // Tracing "ABC 2019/05/21" at index 3: the slashes at 8 and 11 match, the year is
                // Substring(4,4) "2019", the month is Substring(9,2) "05" and the day is
                // Substring(12,2) "21".
                if (SerialNumber[index + 5] == '/' && SerialNumber[index + 8] == '/')
                {
                    tempMonth = SerialNumber.Substring(index + 6, 2);
                    tempDay = SerialNumber.Substring(index + 9, 2);
                    tempYear = SerialNumber.Substring(index + 1, 4);
                }
                // When the slashes do not line up, the test reruns on the previous copy or on the
                // placeholders. Those have already failed, so the scan moves on.
                if (isdigit(tempMonth.Substring(0, 1)[0]) &&
                   isdigit(tempMonth.Substring(1, 1)[0]) &&
                   isdigit(tempDay.Substring(0, 1)[0]) &&
                   isdigit(tempDay.Substring(1, 1)[0]) &&
                   isdigit(tempYear.Substring(0, 1)[0]) &&
                   isdigit(tempYear.Substring(1, 1)[0]) &&
                   isdigit(tempYear.Substring(2, 1)[0]) &&
                   isdigit(tempYear.Substring(3, 1)[0]))
                {
                    FormatFound = true;
                    break;
                }
            } // end for

            // Search for date format of type mm/dd/yyyy

            if (!FormatFound)
            {
                // Second pass for mm/dd/yyyy. For "X 05/21/2019" at index 1, the slashes are at 4
                // and 7, the month is "05", the day is "21" and the year is "2019". Any values
                // left from the first pass had failed the digit test, so they cannot produce a
                // false match here.
                for (index = 0; index < SerialNumber.Length; index++)
                {
                    if ((!SerialNumber[index].Equals(' ')) &&
                       (!SerialNumber[index].Equals('\t')) &&
                       (!SerialNumber[index].Equals('\n')) &&
                       (!SerialNumber[index].Equals('\r')) &&
                       (!SerialNumber[index].Equals('\f')) &&
                       (!SerialNumber[index].Equals('\v')))
                    {
                        continue;
                    }
                    if ((index + 10) >= SerialNumber.Length)
                    {
                        break;
                    }
                    if (SerialNumber[index + 3] == '/' && SerialNumber[index + 6] == '/')
                    {
                        tempMonth = SerialNumber.Substring(index + 1, 2);
                        tempDay = SerialNumber.Substring(index + 4, 2);
                        tempYear = SerialNumber.Substring(index + 7, 4);
                    }
                    if (isdigit(tempMonth.Substring(0, 1)[0]) &&
                       isdigit(tempMonth.Substring(1, 1)[0]) &&
                       isdigit(tempDay.Substring(0, 1)[0]) &&
                       isdigit(tempDay.Substring(1, 1)[0]) &&
                       isdigit(tempYear.Substring(0, 1)[0]) &&
                       isdigit(tempYear.Substring(1, 1)[0]) &&
                       isdigit(tempYear.Substring(2, 1)[0]) &&
                       isdigit(tempYear.Substring(3, 1)[0]))
                    {
                        FormatFound = true;
                        break;
                    }
                } // end for
            } // end if


            if (FormatFound)
            {
                // Each character is converted by AsciiDecimalDigit2Value and weighted by its
                // position, so the four year characters combine as d0*1000 + d1*100 + d2*10 + d3.
                month = (AsciiDecimalDigit2Value(tempMonth[0]) * 10) + AsciiDecimalDigit2Value(tempMonth[1]);
                day = (AsciiDecimalDigit2Value(tempDay[0]) * 10) + AsciiDecimalDigit2Value(tempDay[1]);
                year = (AsciiDecimalDigit2Value(tempYear[0]) * 1000) +
                    (AsciiDecimalDigit2Value(tempYear[1]) * 100) +
                    (AsciiDecimalDigit2Value(tempYear[2]) * 10) +
                    (AsciiDecimalDigit2Value(tempYear[3]));
                // The day is checked against 1 to 31 for every month, and the year has a lower
                // bound only.
                if ((month > 0) && (month < 13) &&
                   (day > 0) && (day < 32) &&
                   (year > 1999))
                {
                    MFGYear = year;
                    MFGMonth = month;
                    MFGDay = day;

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks each battery slot counted by BT.GetSupportedBatteryCount, loads that slot's BIOS
        /// battery-info XML and parses it. It sets HPBatteryCountrefeit for a slot whose CTLabel
        /// contains either of two fixed strings, and returns true if any slot was flagged. A failed
        /// info read returns false at once, even after an earlier slot was flagged, and flags
        /// already set stay in place.
        /// </summary>
        bool NonHPBatteryDetection(Program BT)
        {
            uint errorCode;  // 32 bit unsigned integer from 0 to 4,294,967,295
            // The three local arrays are indexed by battery number and hold slots 0 to 2.
            // ParseBatteryData receives them, and batteryData[Battery] is read right after that
            // call.
            XmlDocument[] BatteryInfoXml = new XmlDocument[3];
            BatteryData[] batteryData = new BatteryData[3]; //Maximum possible number of batteries
            BatteryInfo[] batteryInfo = new BatteryInfo[3];
            object arrayTagsbuffer;

            string CapacityTag = "0123456789ABCDE";
            byte Battery = 0;
            bool detectedCounterFeit = false;

            // Get the number of batteries installed in the system
            BT.SystemBatterySupport = BT.GetSupportedBatteryCount();

            for (Battery = 0; Battery < BT.SystemBatterySupport; Battery++)
            {
                // Get raw battery info from BIOS.
                errorCode = BT.GetBatteryInfo(Battery, out arrayTagsbuffer);

                // An error code of 0 means the out buffer holds XML text; it is cast to string and
                // loaded into this battery's document.
                if (errorCode == 0)
                {
                    BatteryInfoXml[Battery] = new XmlDocument();
                    BatteryInfoXml[Battery].LoadXml((string)arrayTagsbuffer);
                }
                else // Error in getting battery info from BIOS
                {
                    DebugPrint("NonHPBatteryDetection(): Failed to get battery info.");
                    WriteDebugLogs("NonHPBatteryDetection(): Failed to get battery info.");
                    return false;
                }

                // Parse battery info.
                ParseBatteryData(Battery, BatteryInfoXml, batteryData, batteryInfo);

                // Contains is ordinal and case-sensitive, so the label must carry either string
                // exactly as written.
                if (batteryData[Battery].CTLabel.Contains(CapacityTag) ||
                    batteryData[Battery].CTLabel.Contains("20130128A2168-N")
                   )
                {
                    // The flag goes into this instance's HPBatteryCountrefeit array at the same
                    // index, while the battery count and info come through BT.
                    HPBatteryCountrefeit[Battery] = true;
                    detectedCounterFeit = true;
                }
            }
            return detectedCounterFeit;
        } // end NonHPBatteryDetection

    } // End class Program
} // end namespace BatteryTest
