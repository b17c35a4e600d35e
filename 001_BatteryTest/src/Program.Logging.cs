/*
 * Reports battery-test results, keeps charge-test state, and checks the AC adapter for the Program
 * class. GenerateXmlLogFile and GenerateCdmLogFile produce the same result layout: one writes it
 * to a file with an XmlWriter, the other sends it as text pieces through CDM_LogString. Both walk
 * battery indices up to the SystemBatterySupport field and skip the hidden batteries that the
 * system-ID check reports. The charge test uses the other methods: snapshots are appended to a log
 * file, progress comes from CalculatePercentageCount, state is saved in the current user's
 * registry, and commands are read from a control file. These methods share class fields such as
 * CDM_Mode, LastPercentComplete, ChargeTest_LogInstance, ChargeTest_Init and CurrentState.
 */
using System;
using System.Text;
using System.Xml;
using System.Management;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.IO;
using System.Security.Principal;

namespace BatteryTest
{
    partial class Program
    {
        #region Functions
        /// <summary>
        /// Writes one element holding a single attribute and a text body, inside whatever element
        /// is open on the writer. For example, ("r", "i", "2", "Battery") produces &lt;r
        /// i="2"&gt;Battery&lt;/r&gt;. The writer escapes the attribute value and the text.
        /// </summary>
        private void WriteElementWithAttribute(XmlWriter textWriter, String Element, String AttributeName, String AttributeValue, String Data)
        {
            textWriter.WriteStartElement(Element);
            textWriter.WriteAttributeString(AttributeName, AttributeValue);
            textWriter.WriteString(Data);
            textWriter.WriteEndElement();
        }

        /*
         * Description: Generates the results of the battery test in the CDM log xml format and saves the XML result file in the CDM's directory.
         */
        void GenerateXmlLogFile(UInt16 BatteryCount, BatteryData[] BatteryData, BatteryInfo[] BatteryInfo, DateTime TestStartTime, DateTime TestCompleted, Boolean ACPowerOn, Boolean ACadapterOK, Boolean[] BatteryLowTemp, Boolean[] HPBatteryCountrefeit, BAT_HEALTH_MAN_OPTIONS BatteryHealthManager, int BatteryCare, IXVEVO.BRCU.SystemInfo sysInfoForBattRecall)
        {
            // Make log directory.
            Byte Index;
            // Keeps the numeric value of the health-manager option so the v 24 field can hold a
            // number rather than the enum name.
            int HealthState = (int)BatteryHealthManager;
            string systemID;
            // The system ID is read once and then reused on every pass of the loop for the
            // hidden-battery check.
            systemID = GetSystemID();

            String BatteryXMLPath;
            Boolean SaveXMLPath = false;
            try
            {
                // Chooses where the result goes. A value containing ".xml" is used as the full
                // file path. Any other non-empty value is treated as a folder. Null or empty falls
                // back to a fixed folder under the common application data folder.
                if (BatteryXMLDirectory != null)
                {
                    if (BatteryXMLDirectory.Length > 0)
                    {
                        // The match is case-insensitive and can occur anywhere in the string, so
                        // "D:\Logs\run.XML" counts as a file path. The parent folder is not
                        // created on this branch, so it must already exist. If it does not,
                        // XmlWriter.Create throws and the catch below logs the error.
                        if (BatteryXMLDirectory.ToLower().Contains(".xml"))
                        {//if *.xml then its a filepath
                            SaveXMLPath = true;
                            BatteryXMLPath = BatteryXMLDirectory;
                        }
                        else
                        {//otherwise its a directory
                            // CreateDirectory does nothing if the folder already exists, and it
                            // also creates any missing parent folders.
                            Directory.CreateDirectory(BatteryXMLDirectory);
                            // Looks only at the last character. The BatteryXMLDirectory field
                            // itself is changed, so a second call finds the separator already
                            // present and does not add another.
                            if (!BatteryXMLDirectory.Substring(BatteryXMLDirectory.Length - 1, 1).Equals("/") && !BatteryXMLDirectory.Substring(BatteryXMLDirectory.Length - 1, 1).Equals("\\"))
                            {
                                BatteryXMLDirectory = BatteryXMLDirectory + '/';
                            }
                            BatteryXMLPath = BatteryXMLDirectory;
                        }
                    }
                    else
                    {
                        // An empty string takes the same fallback folder as null.
                        BatteryXMLPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\MellaDor\\IXVEVO Support Framework\\Resources\\Temp";
                    }
                }
                else
                {
                    BatteryXMLPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\MellaDor\\IXVEVO Support Framework\\Resources\\Temp"; 
                }

                XmlWriterSettings xmlSettings = new XmlWriterSettings();
                // Indentation only affects layout. The elements and their order are the same
                // either way.
                xmlSettings.Indent = true;

                XmlWriter textWriter;
                if (SaveXMLPath)
                {
                    textWriter = XmlWriter.Create(BatteryXMLPath, xmlSettings);
                }
                else
                {
                    Directory.CreateDirectory(BatteryXMLPath);
                    DebugPrint("Writing Log file: " + BatteryXMLPath);
                    // XmlWriter.Create with a path replaces any existing Battery.xml in that
                    // folder.
                    textWriter = XmlWriter.Create(BatteryXMLPath + "\\" + "Battery.xml", xmlSettings);
                }

                // The document has a single BatteryTest root, with one result element for each
                // reported battery index.
                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("BatteryTest");

                // The loop is bounded by the SystemBatterySupport field, not by BatteryCount.
                // Every array argument must therefore have at least that many entries, or indexing
                // throws and the catch below ends the file early. Slots with no battery present
                // still get their r rows.
                for (Index = 0; Index < SystemBatterySupport; Index++)
                {
                    // Perseus has some some internal batteries for charging or battery manager. These are typically hidden from OS.
                    // This is not an issue on laptops as they are not seen by the OOBs  like HPQOEM.
                    // With CPC laptops, HPQOEM always tries to report the secondary battery. But since the battery is hidden, we get reports that the battery is missing.
                    // As a work around, we are are not reporting the hidden battery.
                    if (isPerseusCPC(systemID) && ((Index == 1) || (Index == 2)))
                    {
                        continue;
                    }

                    // The instance attribute is the raw index. Skipped hidden slots leave gaps, so
                    // the output can run instance 0 and then instance 3.
                    textWriter.WriteStartElement("result");
                    textWriter.WriteAttributeString("instance", Index.ToString());

                    // The r group repeats run-level values for every battery, so each result
                    // element can be read on its own.
                    WriteElementWithAttribute(textWriter, "r", "i", "1", TestStartTime.ToString());
                    WriteElementWithAttribute(textWriter, "r", "i", "2", "Battery");
                    WriteElementWithAttribute(textWriter, "r", "i", "3", SystemBatterySupport.ToString());
                    WriteElementWithAttribute(textWriter, "r", "i", "4", BatteryCount.ToString());
                    WriteElementWithAttribute(textWriter, "r", "i", "5", Index.ToString());
                    WriteElementWithAttribute(textWriter, "r", "i", "6", BatteryData[Index].TestResult.ToString());
                    // The duration is written in seconds, fraction included. A start at 10:00:00
                    // and completion at 10:02:30 gives "150".
                    WriteElementWithAttribute(textWriter, "r", "i", "7", TestCompleted.Subtract(TestStartTime).TotalSeconds.ToString());
                    WriteElementWithAttribute(textWriter, "r", "i", "8", BatteryData[Index].BatteryIndividualLogicStateResult.ToString());
                    WriteElementWithAttribute(textWriter, "r", "i", "9", BatteryData[Index].BatteryIndividualChargeStateResult.ToString());

                    // The p (measured values) and v groups are written only for present batteries.
                    // An absent slot gets an element with only its r rows.
                    if (BatteryData[Index].Present)
                    {
                        WriteElementWithAttribute(textWriter, "p", "i", "1", BatteryInfo[Index].DesignCapacity.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "2", BatteryInfo[Index].FullChargeCapacity.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "3", BatteryData[Index].RemainingCapacity.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "4", BatteryInfo[Index].MaxError.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "5", BatteryInfo[Index].CycleCount.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "6", BatteryInfo[Index].Temperature.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "7", BatteryInfo[Index].Voltage.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "8", BatteryInfo[Index].Current.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "9", BatteryInfo[Index].DesignVoltage.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "10", BatteryInfo[Index].StatusWord.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "11", BatteryInfo[Index].CellVoltage1.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "12", BatteryInfo[Index].CellVoltage2.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "13", BatteryInfo[Index].CellVoltage3.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "14", BatteryInfo[Index].CellVoltage4.ToString());
                        WriteElementWithAttribute(textWriter, "p", "i", "15", BatteryData[Index].SerialNumber);
                        WriteElementWithAttribute(textWriter, "p", "i", "16", BatteryData[Index].Manufacturer);
                        WriteElementWithAttribute(textWriter, "p", "i", "17", BatteryData[Index].CTLabel);

                        // The v group mixes per-battery flags with system-wide values such as
                        // ChargeControlSupported and the two AC arguments. The system-wide values
                        // repeat in every present battery's element.
                        WriteElementWithAttribute(textWriter, "v", "i", "1", Index.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "2", BatteryData[Index].WarrantyLength.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "3", BatteryData[Index].CalibrationType.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "4", SystemBatterySupport.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "5", BatteryCount.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "6", ChargeControlSupported.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "7", ACPowerOn.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "8", BatteryData[Index].ChargeTempOk.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "10", BatteryData[Index].ChargeTest.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "11", BatteryData[Index].ChargeCapacity.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "12", BatteryData[Index].TempAlarm.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "13", BatteryData[Index].DeepDischarge.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "14", BatteryData[Index].FullCharge.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "15", BatteryData[Index].FullChargeStatus.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "16", ACadapterOK.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "17", BatteryData[Index].BatteryCharge.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "18", BatteryData[Index].DesignCycleCount.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "19", BatteryData[Index].LowVoltageDisable.ToString());
                        WriteElementWithAttribute(textWriter, "v", "i", "20", BatteryData[Index].AdaptiveBatteryExtender);
                        WriteElementWithAttribute(textWriter, "v", "i", "21", BatteryLowTemp[Index].ToString());
                        // This flag is written as 1 or 0 here, while the text version further down
                        // writes True or False.
                        WriteElementWithAttribute(textWriter, "v", "i", "22", (HPBatteryCountrefeit[Index]) ? 1.ToString() : 0.ToString());
                        // The recall state is taken from the primary battery for index 0 and from
                        // the secondary battery for index 1. Higher indices always get 0.
                        if (Index == 0)
                        {
                            WriteElementWithAttribute(textWriter, "v", "i", "23", ((int)sysInfoForBattRecall.PrimaryBattery.RecallState).ToString());
                        }
                        else if (Index == 1)
                        {
                            WriteElementWithAttribute(textWriter, "v", "i", "23", ((int)sysInfoForBattRecall.SecondaryBattery.RecallState).ToString());
                        }
                        else
                        {
                            WriteElementWithAttribute(textWriter, "v", "i", "23", 0.ToString());
                        }
                        // BAT_UNKNOWN is written as "Not Supported". Every other option is written
                        // as its integer value.
                        WriteElementWithAttribute(textWriter, "v", "i", "24", BatteryHealthManager == BAT_HEALTH_MAN_OPTIONS.BAT_UNKNOWN ? "Not Supported" : HealthState.ToString());
                        // A BatteryCare value of -1 is written as "Not Supported". Any other value
                        // is written as a number.
                        WriteElementWithAttribute(textWriter, "v", "i", "25", BatteryCare == -1 ? "Not Supported" : BatteryCare.ToString());
                    }
                    // Closes the result element for this index, whether or not the p and v groups
                    // were written.
                    textWriter.WriteEndElement();
                }

                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                // Closing flushes the buffered output to disk. This point is reached only if no
                // exception occurred in the steps above.
                textWriter.Close();
            }
            catch (Exception e)
            {
                // Any failure is reported only through DebugPrint, and the caller is not told. A
                // file that was partly written stays on disk.
                DebugPrint("Writing XML Log threw an Exception: " + e.Message);
            }

        }

        /*
         * Description: Generates the results of the battery test in the CDM log xml format and sends it to the CDM via the  DLL interface.
         */
        void GenerateCdmLogFile(UInt16 BatteryCount, BatteryData[] BatteryData, BatteryInfo[] BatteryInfo, DateTime TestStartTime, DateTime TestCompleted, Boolean ACPowerOn, Boolean ACadapterOK,
            Boolean[] BatteryLowTemp, Boolean[] HPBatteryCountrefeit, BAT_HEALTH_MAN_OPTIONS BatteryHealthManager, int BatteryCare)
        {
            Byte Index;
            string systemID;
            systemID = GetSystemID();
            for (Index = 0; Index < SystemBatterySupport; Index++)
            {
                // Result codes are sent for every index, including the hidden batteries that the
                // loop below leaves out of the XML.
                CDM_LogResult(BatteryData[Index].TestResult);
            }

            // The XML is sent as separate text pieces, so their order is what forms a well-formed
            // document. Values are concatenated into the markup as they are.
            CDM_LogString("<BatteryTest>");

            for (Index = 0; Index < SystemBatterySupport; Index++)
            {

                // Perseus has some some internal batteries for charging or battery manager. These are typically hidden from OS.
                // This is not an issue on laptops as they are not seen by the OOBs  like HPQOEM.
                // With CPC laptops, HPQOEM always tries to report the secondary battery. But since the battery is hidden, we get reports that the battery is missing.
                // As a work around, we are are not reporting the hidden battery.
                if (isPerseusCPC(systemID) && ((Index == 1) || (Index == 2)))
                {
                    continue;
                }


                // Uses the same skip rule and the same instance numbering as the file version, so
                // both outputs list the same indices.
                CDM_LogString("<result instance=\"" + Index.ToString() + "\">");

                // The field codes below mirror those in GenerateXmlLogFile, with a few differences
                // in how some v values are formatted.
                CDM_LogString("<r i=\"1\">" + TestStartTime.ToString() + "</r>");
                CDM_LogString("<r i=\"2\">Battery</r>");
                CDM_LogString("<r i=\"3\">" + SystemBatterySupport.ToString() + "</r>");
                CDM_LogString("<r i=\"4\">" + BatteryCount.ToString() + "</r>");
                CDM_LogString("<r i=\"5\">" + Index.ToString() + "</r>");
                CDM_LogString("<r i=\"6\">" + BatteryData[Index].TestResult.ToString() + "</r>");
                CDM_LogString("<r i=\"7\">" + TestCompleted.Subtract(TestStartTime).TotalSeconds.ToString() + "</r>");
                CDM_LogString("<r i=\"8\">" + BatteryData[Index].BatteryIndividualLogicStateResult.ToString() + "</r>");
                CDM_LogString("<r i=\"9\">" + BatteryData[Index].BatteryIndividualChargeStateResult.ToString() + "</r>");

                if (BatteryData[Index].Present)
                {
                    CDM_LogString("<p i=\"1\">" + BatteryInfo[Index].DesignCapacity.ToString() + "</p>");
                    CDM_LogString("<p i=\"2\">" + BatteryInfo[Index].FullChargeCapacity.ToString() + "</p>");
                    CDM_LogString("<p i=\"3\">" + BatteryData[Index].RemainingCapacity.ToString() + "</p>");
                    CDM_LogString("<p i=\"4\">" + BatteryInfo[Index].MaxError.ToString() + "</p>");
                    CDM_LogString("<p i=\"5\">" + BatteryInfo[Index].CycleCount.ToString() + "</p>");
                    CDM_LogString("<p i=\"6\">" + BatteryInfo[Index].Temperature.ToString() + "</p>");
                    CDM_LogString("<p i=\"7\">" + BatteryInfo[Index].Voltage.ToString() + "</p>");
                    CDM_LogString("<p i=\"8\">" + BatteryInfo[Index].Current.ToString() + "</p>");
                    CDM_LogString("<p i=\"9\">" + BatteryInfo[Index].DesignVoltage.ToString() + "</p>");
                    CDM_LogString("<p i=\"10\">" + BatteryInfo[Index].StatusWord.ToString() + "</p>");
                    CDM_LogString("<p i=\"11\">" + BatteryInfo[Index].CellVoltage1.ToString() + "</p>");
                    CDM_LogString("<p i=\"12\">" + BatteryInfo[Index].CellVoltage2.ToString() + "</p>");
                    CDM_LogString("<p i=\"13\">" + BatteryInfo[Index].CellVoltage3.ToString() + "</p>");
                    CDM_LogString("<p i=\"14\">" + BatteryInfo[Index].CellVoltage4.ToString() + "</p>");
                    CDM_LogString("<p i=\"15\">" + BatteryData[Index].SerialNumber + "</p>");
                    CDM_LogString("<p i=\"16\">" + BatteryData[Index].Manufacturer + "</p>");
                    CDM_LogString("<p i=\"17\">" + BatteryData[Index].CTLabel + "</p>");

                    CDM_LogString("<v i=\"1\">" + Index.ToString() + "</v>");
                    CDM_LogString("<v i=\"2\">" + BatteryData[Index].WarrantyLength.ToString() + "</v>");
                    CDM_LogString("<v i=\"3\">" + BatteryData[Index].CalibrationType.ToString() + "</v>");
                    CDM_LogString("<v i=\"4\">" + SystemBatterySupport.ToString() + "</v>");
                    CDM_LogString("<v i=\"5\">" + BatteryCount.ToString() + "</v>");
                    CDM_LogString("<v i=\"6\">" + ChargeControlSupported.ToString() + "</v>");
                    CDM_LogString("<v i=\"7\">" + ACPowerOn.ToString() + "</v>");
                    CDM_LogString("<v i=\"8\">" + BatteryData[Index].ChargeTempOk.ToString() + "</v>");
                    CDM_LogString("<v i=\"10\">" + BatteryData[Index].ChargeTest.ToString() + "</v>");
                    CDM_LogString("<v i=\"11\">" + BatteryData[Index].ChargeCapacity.ToString() + "</v>");
                    CDM_LogString("<v i=\"12\">" + BatteryData[Index].TempAlarm.ToString() + "</v>");
                    CDM_LogString("<v i=\"13\">" + BatteryData[Index].DeepDischarge.ToString() + "</v>");
                    CDM_LogString("<v i=\"14\">" + BatteryData[Index].FullCharge.ToString() + "</v>");
                    CDM_LogString("<v i=\"15\">" + BatteryData[Index].FullChargeStatus.ToString() + "</v>");
                    // Concatenating a Boolean calls its ToString, so this produces "True" or
                    // "False", the same as the explicit calls around it.
                    CDM_LogString("<v i=\"16\">" + ACadapterOK + "</v>");
                    CDM_LogString("<v i=\"17\">" + BatteryData[Index].BatteryCharge.ToString() + "</v>");
                    CDM_LogString("<v i=\"18\">" + BatteryData[Index].DesignCycleCount.ToString() + "</v>");
                    CDM_LogString("<v i=\"19\">" + BatteryData[Index].LowVoltageDisable.ToString() + "</v>");
                    CDM_LogString("<v i=\"20\">" + BatteryData[Index].AdaptiveBatteryExtender + "</v>");
                    CDM_LogString("<v i=\"21\">" + BatteryLowTemp[Index].ToString() + "</v>"); 
                    // Unlike the file version, this flag appears as "True" or "False" rather than
                    // 1 or 0.
                    CDM_LogString("<v i=\"22\">" + HPBatteryCountrefeit[Index].ToString() + "</v>");
                    // The recall field is always "0" here, whatever the battery index.
                    CDM_LogString("<v i=\"23\">" + 0.ToString() + "</v>");
                    // Concatenating the enum writes its member name, not the integer or "Not
                    // Supported" used in the file version.
                    CDM_LogString("<v i=\"24\">" + BatteryHealthManager + "</v>");
                    // BatteryCare is written as the raw integer, so -1 appears as "-1".
                    CDM_LogString("<v i=\"25\">" + BatteryCare + "</v>");
                }
                CDM_LogString("</result>");
            }

            // Closes the root opened before the loop. Every result element was already closed
            // inside the loop.
            CDM_LogString("</BatteryTest>");
        }

        /*
         * Description: Checks the charge test registry key and retrieves the value.
         */
        void ReadRegistryKey(String szKeyPath, String szKey, out object KeyValue)
        {
            // Reads from HKEY_CURRENT_USER\Software\MellaDor\<szKeyPath>. KeyValue is null when
            // the key is missing, and GetValue also returns null when the value is missing, so
            // callers must handle null.
            RegistryKey localMachineRoot, registryEntry;
            localMachineRoot = Registry.CurrentUser;
            // OpenSubKey without a writable flag opens the key read-only.
            registryEntry = localMachineRoot.OpenSubKey("Software\\MellaDor\\" + szKeyPath);

            //If the registry entry does not exist.
            if (registryEntry == null)
            {
                KeyValue = null;
                return;
            }

            // GetValue returns the stored value as its registry kind: a DWORD comes back as Int32
            // and a string value as String. Callers must convert it accordingly.
            KeyValue = registryEntry.GetValue(szKey);
            // The key is closed only on this path, because on the null path nothing was opened.
            registryEntry.Close();
        }

        /*
         * Description: Creates the charge test registry key if needed and writes the value.
         */
        Boolean WriteRegistryKey(String szKeyPath, String szKey, object KeyValue)
        {
            // Creates or opens HKEY_CURRENT_USER\Software\MellaDor\<szKeyPath> for writing.
            // SetValue takes the registry type from the object: an Int32 is stored as a DWORD,
            // while other types such as UInt32 are stored as strings. The same value name can
            // therefore hold different kinds depending on the caller.
            RegistryKey localMachineRoot, registryEntry;
            localMachineRoot = Registry.CurrentUser;
            // CreateSubKey opens the key for writing and creates any missing keys along the path.
            registryEntry = localMachineRoot.CreateSubKey("Software\\MellaDor\\" + szKeyPath);

            if (registryEntry == null)
            {
                return false;
            }

            // SetValue replaces any existing value of the same name, even one of a different kind.
            registryEntry.SetValue(szKey, KeyValue);
            registryEntry.Close();
            return true;
        }

        /*
         * Description: Generates the battery charge log
         */
        void GenerateBatteryChargeLog(Byte ChargeIndex, BatteryData[] BatteryData, BatteryInfo[] BatteryInfo, ChargeTestStates CurrentState, UInt32 CurrentChargeLevel)
        {
            // The log goes to a fixed file at the root of drive C. If the file cannot be opened,
            // the exception is caught below and nothing is written.
            string LogFile = @"C:\BatteryCharge.log";

            try
            {
                // Append mode creates the file when it is missing and otherwise writes at the end.
                // FileShare.Read lets other processes read the log while it is open.
                using (FileStream fs = File.Open(LogFile, FileMode.Append, FileAccess.Write, FileShare.Read))
                {
                    // Write a test element to the file
                    XmlTextWriter textWriter = new XmlTextWriter(fs, Encoding.ASCII);
                    // Formatting changes only whitespace, not the elements written.
                    textWriter.Formatting = System.Xml.Formatting.Indented; 
                    // No document start is written, so each call adds another top-level Log
                    // element. The file becomes a series of XML fragments rather than one
                    // document.
                    textWriter.WriteStartElement("Log");
                    // The instance counter numbers the snapshots in the order they were written.
                    textWriter.WriteAttributeString("instance", ChargeTest_LogInstance.ToString());
                    textWriter.WriteElementString("Time", DateTime.Now.ToString());
                    textWriter.WriteElementString("TestState", CurrentState.ToString());
                    textWriter.WriteElementString("ChargeIndex", ChargeIndex.ToString());
                    textWriter.WriteElementString("ChargeLevel", CurrentChargeLevel.ToString());
                    textWriter.WriteElementString("DesignCapacity", BatteryInfo[ChargeIndex].DesignCapacity.ToString());
                    textWriter.WriteElementString("FullChargeCapacity", BatteryInfo[ChargeIndex].FullChargeCapacity.ToString());
                    textWriter.WriteElementString("RemainingCapacity", BatteryData[ChargeIndex].RemainingCapacity.ToString());
                    textWriter.WriteElementString("MaxError", BatteryInfo[ChargeIndex].MaxError.ToString());
                    textWriter.WriteElementString("CycleCount", BatteryInfo[ChargeIndex].CycleCount.ToString());
                    textWriter.WriteElementString("Temperature", BatteryInfo[ChargeIndex].Temperature.ToString());
                    textWriter.WriteElementString("Voltage", BatteryInfo[ChargeIndex].Voltage.ToString());
                    textWriter.WriteElementString("Current", BatteryInfo[ChargeIndex].Current.ToString());
                    textWriter.WriteElementString("DesignVoltage", BatteryInfo[ChargeIndex].DesignVoltage.ToString());
                    textWriter.WriteElementString("CellVoltage1", BatteryInfo[ChargeIndex].CellVoltage1.ToString());
                    textWriter.WriteElementString("CellVoltage2", BatteryInfo[ChargeIndex].CellVoltage2.ToString());
                    textWriter.WriteElementString("CellVoltage3", BatteryInfo[ChargeIndex].CellVoltage3.ToString());
                    textWriter.WriteElementString("CellVoltage4", BatteryInfo[ChargeIndex].CellVoltage4.ToString());
                    // Calling ToString on a null SerialNumber, Manufacturer or CTLabel throws. The
                    // exception is caught below, and the instance counter is not advanced.
                    textWriter.WriteElementString("SerialNumber", BatteryData[ChargeIndex].SerialNumber.ToString());
                    textWriter.WriteElementString("Manufacturer", BatteryData[ChargeIndex].Manufacturer.ToString());
                    textWriter.WriteElementString("CTLabel", BatteryData[ChargeIndex].CTLabel.ToString());
                    textWriter.WriteEndElement();
                    
                    textWriter.Close();
                    // The counter advances only after a complete element has been written and
                    // closed.
                    ChargeTest_LogInstance++;
                }
            }
            catch (Exception e)
            {
                // A failure is only printed, so the charge test goes on without that snapshot.
                DebugPrint("Writing XML Log threw an Exception: " + e.Message);
            }

        }

        /// <summary>
        /// Returns how many charge-level points are still to go in the test, given the current
        /// phase. The charge-test fields set the bounds. For example, with Upper 80, Lower 20,
        /// UpperPark 50, FullChargeReset 10 and 2 cycles remaining, the results are: InitialState
        /// at level 90 gives 300, DischargingState at level 70 with 1 cycle gives 140, and
        /// ChargingState at level 40 gives 190.
        /// </summary>
        UInt32 CalculatePercentageCount(ChargeTestStates CurrentState, UInt32 CurrentChargeLevel, UInt32 CyclesRemaining)
        {
            UInt32 PercentageCount = 0;

            switch (CurrentState)
            {
                case ChargeTestStates.InitialState:
                    // Initial phase: the drop from the current level to the reset level. Then two
                    // swings per remaining cycle after the first, the climb back to Upper, and the
                    // fall to the park level. With the example values: 80 + 2·(1·60) + 70 + 30 =
                    // 300.
                    PercentageCount = CurrentChargeLevel - ChargeTest_FullChargeReset;
                    if (CyclesRemaining > 1)
                    {
                        PercentageCount += 2 * ((CyclesRemaining - 1) * (ChargeTest_UpperChargeLevel - ChargeTest_LowerChargeLevel));
                    }

                    PercentageCount += (ChargeTest_UpperChargeLevel - ChargeTest_FullChargeReset);
                    PercentageCount += (ChargeTest_UpperChargeLevel - ChargeTest_UpperParkValue);
                    break;
                case ChargeTestStates.DischargingState:
                    // With cycles left, the count is the drop to Lower, one span per remaining
                    // cycle, and the final fall to the park level. With no cycles left, only the
                    // distance to the park level counts, so level 70 gives 70 − 50 = 20.
                    if (CyclesRemaining > 0)
                    {
                        PercentageCount = CurrentChargeLevel - ChargeTest_LowerChargeLevel;
                        PercentageCount += (CyclesRemaining) * (ChargeTest_UpperChargeLevel - ChargeTest_LowerChargeLevel);
                        PercentageCount += (ChargeTest_UpperChargeLevel - ChargeTest_UpperParkValue);
                    }
                    else
                    {
                        PercentageCount = CurrentChargeLevel - ChargeTest_UpperParkValue;
                    }
                    break;
                case ChargeTestStates.ChargingState:
                    // Charging phase: the climb to Upper, two spans per remaining cycle after the
                    // first, and the final fall to the park level. Level 40 with 2 cycles gives 40
                    // + 120 + 30 = 190.
                    PercentageCount = ChargeTest_UpperChargeLevel - CurrentChargeLevel;
                    if (CyclesRemaining > 1)
                    {
                        PercentageCount += 2 * ((CyclesRemaining - 1) * (ChargeTest_UpperChargeLevel - ChargeTest_LowerChargeLevel));
                    }
                    PercentageCount += (ChargeTest_UpperChargeLevel - ChargeTest_UpperParkValue);
                    break;
                case ChargeTestStates.ParkingState:
                    // Parking is the last phase, so nothing is left to count and progress reads as
                    // complete.
                    PercentageCount = 0;
                    break;
            }

            return PercentageCount;
        }

        void UpdatePercentageComplete(ChargeTestStates CurrentState, UInt32 CurrentChargeLevel, UInt32 CyclesRemaining)
        {
            UInt32 PercentageComplete;
            // Progress is the share of ChargeTest_PercentTotal already covered, using integer
            // division. A total of 300 with 140 remaining gives (160 · 100) / 300 = 53.
            UInt32 PercentageCount = ChargeTest_PercentTotal - CalculatePercentageCount(CurrentState, CurrentChargeLevel, CyclesRemaining);
            PercentageComplete = (PercentageCount * 100) / ChargeTest_PercentTotal;

            // The update is sent only when the whole-number percentage changes, which keeps
            // repeated calls from reporting the same value again.
            if (PercentageComplete != LastPercentComplete)
            {
                // Values above 100 are not reported, but they are still stored below as the last
                // value seen.
                if (PercentageComplete <= 100)
                {
                    if (CDM_Mode)
                    {
                        CDM_UpdatePercentage(PercentageComplete);
                    }
                    else
                    {
                        DebugPrint("Update Percentage " + PercentageComplete.ToString());
                    }

                }
                // Storing the value on every change means a later return to the same percentage is
                // not reported twice.
                LastPercentComplete = PercentageComplete;
            }
        }

        /// <summary>
        /// Sends an error to CDM with its numeric code when CDM_Mode is set, and otherwise prints
        /// it. In both cases the message is also written to the debug log.
        /// </summary>
        void HandleTestError(String ErrorMessage, BatteryTestErrorCodes ErrorCode)
        {
            if (CDM_Mode)
            {
                // Convert.ToUInt32 on the enum yields its underlying number, and that number is
                // passed to CDM as a decimal string.
                CDM_LogError(ErrorMessage, Convert.ToUInt32(ErrorCode).ToString());
            }
            else
            {
                DebugPrint(ErrorMessage);
            }
            WriteDebugLogs(ErrorMessage);
        }

        void VisionControlFileCheck(Boolean CheckResume, UInt32 CyclesRemaining)
        {
            //If the "vision.ctl" file exists while running the charge test.
            if (File.Exists(@"C:\vision.ctl"))
            {
                // The whole control file is read. Contains matches exactly and is case-sensitive,
                // so "Terminate" does not trigger anything.
                String FileInformation = System.IO.File.ReadAllText(@"C:\vision.ctl");
                // Terminate is checked first. Because it ends the process, a file containing both
                // "terminate" and "pause" is handled as terminate.
                if (FileInformation.Contains("terminate"))
                {
                    if (CDM_Mode)
                    {
                        CDM_LogString("Battery Test Detected Terminate command in C:\\vision.ctl.  Cleaning Up and Exiting Test.");
                    }
                    else
                    {
                        DebugPrint("Battery Test Detected Terminate command in C:\\vision.ctl.  Cleaning Up and Exiting Test.");
                    }
                    WriteDebugLogs("Battery Test Detected Terminate command in C:\\vision.ctl.  Cleaning Up and Exiting Test.");
                    // CurrentState is the class field, not a parameter. Charge control is returned
                    // to Normal only when the test is not already parking.
                    if (CurrentState != ChargeTestStates.ParkingState)
                    {
                        SetBatteryChargeState(0, ChargeControl.Normal);
                        SetBatteryChargeState(1, ChargeControl.Normal);
                        SetBatteryChargeState(2, ChargeControl.Normal);
                        // Every index in this list is set back to Normal, whether or not a battery
                        // is present there.
                        SetBatteryChargeState(99, ChargeControl.Normal);
                    }

                    if (CDM_Mode)
                    {
                        // The test is closed on the CDM side before the process exits, since
                        // nothing after Environment.Exit runs.
                        CDM_EndTest(1);
                    }
                    // Terminate resets the saved progress to InitialState and one cycle, so the
                    // next run starts from the beginning.
                    WriteRegistryKey("HPBatteryTest", "State", Convert.ToUInt32(ChargeTestStates.InitialState));
                    WriteRegistryKey("HPBatteryTest", "CycleCount", (Int32)1);
                    // Exits the whole process with code 0. Control never returns to the caller.
                    Environment.Exit(0);
                }
                if (FileInformation.Contains("pause"))
                {
                    if (CDM_Mode)
                    {
                        CDM_LogString("Battery Test Detected Pause command in C:\\vision.ctl.  Cleaning Up and Exiting Test.");
                    }
                    else
                    {
                        DebugPrint("Battery Test Detected Pause command in C:\\vision.ctl.  Cleaning Up and Exiting Test.");
                    }
                    WriteDebugLogs("Battery Test Detected Pause command in C:\\vision.ctl.  Cleaning Up and Exiting Test.");
                    if (CurrentState != ChargeTestStates.ParkingState)
                    {
                        SetBatteryChargeState(0, ChargeControl.Normal);
                        SetBatteryChargeState(1, ChargeControl.Normal);
                        SetBatteryChargeState(2, ChargeControl.Normal);
                        SetBatteryChargeState(99, ChargeControl.Normal);
                    }

                    if (CDM_Mode)
                    {
                        CDM_EndTest(1);
                    }
                    // Pause saves the current phase and the cycles remaining, so a later run can
                    // continue from where this one stopped. The cycle count is passed as UInt32
                    // here, while terminate passes an Int32.
                    WriteRegistryKey("HPBatteryTest", "State", Convert.ToUInt32(CurrentState));
                    WriteRegistryKey("HPBatteryTest", "CycleCount", CyclesRemaining);
                    Environment.Exit(0);
                }
                // Resume is acted on only when the caller asks for it through CheckResume. It does
                // not exit the process.
                if (CheckResume && FileInformation.Contains("resume"))
                {
                    if (CDM_Mode)
                    {
                        CDM_LogString("Battery Test Detected Resume command in C:\\vision.ctl.  Restarting Test.");
                    }
                    else
                    {
                        DebugPrint("Battery Test Detected Resume command in C:\\vision.ctl.  Restarting Test.");
                    }
                    WriteDebugLogs("Battery Test Detected Resume command in C:\\vision.ctl.  Restarting Test.");
                    // Clearing ChargeTest_Init tells the charge-test code that it must initialize
                    // again before continuing.
                    ChargeTest_Init = false;
                }
            }
        }

        /// <summary>
        /// Waits about Seconds seconds for AC power to appear. It checks the power status once a
        /// second and prints a countdown. It returns true as soon as power is detected and false
        /// once the countdown runs out. With Seconds 0 it prints "0" and returns false after a
        /// short pause.
        /// </summary>
        Boolean ACAdapterIdle(UInt32 Seconds)
        {
            //need polling with max of 20 times per second or otherwise will choke the ec systemcommands.
            UInt32 PollCount = 0;
            UInt32 CompletedSeconds = 0;
            DateTime LastTestTime = DateTime.Now;
            while (Seconds > 0)
            {
                // The number printed is the count of seconds left, shown to the person waiting at
                // the console.
                Console.WriteLine(Seconds);
                Boolean ACPowerOn = GetACPowerStatus();
                // Power is checked before each one-second wait, so a connection made during the
                // last second is not seen by this loop.
                if (ACPowerOn)
                {
                    return true;
                }
                PollCount = 0;
                // Each pass waits in steps of 50 ms until the time since the start reaches the
                // next whole second. The 20-step limit caps one pass at about one second. For
                // example, in pass 3 (CompletedSeconds 2) the loop breaks once 3 s have passed
                // since LastTestTime.
                while (PollCount < 20)
                {
                    DateTime CurrentTime = DateTime.Now;
                    if ((CurrentTime - LastTestTime).TotalSeconds >= (CompletedSeconds + 1))
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(50);
                    PollCount++;
                }
                // The next pass aims for the next second from the original start time, so sleep
                // drift does not add up over the countdown.
                CompletedSeconds++;
                Seconds--;
            }
            // Prints the final zero so the countdown always ends at 0 before the method returns
            // false.
            Console.WriteLine("0");
            System.Threading.Thread.Sleep(100);
            return false;
        }
        #endregion

        #region Recall
        /// <summary>
        /// Check the state of IXVEVO SMART AC ADAPTER
        /// </summary>
        Boolean AC_AdapterTest()
        {
            // Makes sure AC power is present, prompting the user at the console if needed, and
            // then asks GetSmartAdapterStatus for the adapter's state. It returns true only for
            // the "meets requirement" state or for a state number not listed in the switch.
            Boolean ACPowerOn;
            UInt16 Retries = 3;
            Boolean Unplugged;
            // 99 is the starting value. If GetSmartAdapterStatus does not change it, the check
            // further down fails.
            UInt32 SmartAdapterState = 99;
            
            ACPowerOn = GetACPowerStatus();

            if (ACPowerOn)
            {
                if (CDM_Mode)
                {
                    CDM_LogString("AC Power connected.");
                }
                else
                {
                    DebugPrint("AC Power connected.");
                }
                WriteDebugLogs("AC Power connected.");
            }
            else
            {
                
                Console.WriteLine("Please connect the AC adapter that you wish to test, and then press Enter to continue.");
                // ReadKey continues on any key, not only Enter.
                Console.ReadKey();
                
                ACPowerOn = GetACPowerStatus();
                if (ACPowerOn)
                {
                    if (CDM_Mode)
                    {
                        CDM_LogString("AC Power connected.");
                    }
                    else
                    {
                        DebugPrint("AC Power connected.");
                    }
                    WriteDebugLogs("AC Power connected.");
                }
                else
                {
                    // Gives up to three recovery attempts. Each one asks the user to unplug the
                    // adapter, waits up to ten seconds, asks for reconnection, and then checks
                    // power again.
                    while (Retries > 0)
                    {
                        Console.WriteLine("An AC adapter might shut down and remain without output due to conditions that can trigger overcurrent, over temperature, and short circuit.");
                        Console.WriteLine("To recover the adapter output, unplug the adapter from the power cord for approximately 10 seconds, and then reconnect them.");
                        Console.WriteLine("Please verify that you have unplugged the AC adapter from the power cord, and then press Enter to continue.");
                        Console.ReadKey();
                        
                        // ACAdapterIdle returns true when power is detected during the wait, so a
                        // true result here means power came back.
                        Unplugged = ACAdapterIdle(10);
                        if (Unplugged)
                        {
                            if (CDM_Mode)
                            {
                                CDM_LogString("AC Power connected during idle phase.");
                            }
                            else
                            {
                                DebugPrint("AC Power connected during idle phase.");
                            }
                            WriteDebugLogs("AC Power connected during idle phase.");
                            // Power is marked as present so the check after the loop does not
                            // report an error.
                            ACPowerOn = true;
                            break;
                        }
                        
                        Console.WriteLine("Please reconnect the AC adapter to the power cord, and then press Enter to continue."); 
                        Console.ReadKey();

                        // This power reading decides the attempt. If it is still false, one retry
                        // is used up.
                        ACPowerOn = GetACPowerStatus();
                        if (ACPowerOn)
                        {
                            if (CDM_Mode)
                            {
                                CDM_LogString("AC Power connected.");
                            }
                            else
                            {
                                DebugPrint("AC Power connected.");
                            }
                            WriteDebugLogs("AC Power connected.");
                            break;
                        }

                        Retries--;
                    }
                }
            }

            // Reached with no power after every path above. The error is reported with the code
            // for AC required.
            if (!ACPowerOn)
            {
                HandleTestError("AC Power is not connected.", BatteryTestErrorCodes.ERROR_ACADAPTERTEST_AC_REQUIRED);
                return false;
            }
            
            // The state is filled in through the ref argument. Its numbers are mapped to outcomes
            // in the switch below.
            GetSmartAdapterStatus(ref SmartAdapterState);
            // If the state is still 99, the switch is skipped and the method returns false without
            // reporting an error.
            if (SmartAdapterState != 99)
            {
                // States 0, 2, 3 and 4 each log a message and report an error with their own code.
                // State 1 logs a success message.
                switch (SmartAdapterState)
                {
                    case 0:
                        //Not supported
                        if (CDM_Mode)
                        {
                            CDM_LogString("The Smart Adapter feature is not supported on this product.");
                        }
                        else
                        {
                            DebugPrint("The Smart Adapter feature is not supported on this product.");
                        }
                        WriteDebugLogs("The Smart Adapter feature is not supported on this product.");
                        HandleTestError("AC Adapter is not supported", BatteryTestErrorCodes.ERROR_ACADAPTERTEST_UNSUPPORTED);
                        return false;
                    case 1:
                        //Function well
                        if (CDM_Mode)
                        {
                            CDM_LogString("The Smart Adapter power rating meets system requirement.");
                        }
                        else
                        {
                            DebugPrint("The Smart Adapter power rating meets system requirement.");
                        }
                        WriteDebugLogs("The Smart Adapter power rating meets system requirement.");
                        return true;
                    case 2:
                        //Power rating lower
                        if (CDM_Mode)
                        {
                            CDM_LogString("The Smart Adapter power rating is below requirement.");
                        }
                        else
                        {
                            DebugPrint("The Smart Adapter power rating is below requirement.");
                        }
                        WriteDebugLogs("The Smart Adapter power rating is below requirement.");
                        HandleTestError("AC Adapter power rating below requirement.", BatteryTestErrorCodes.ERROR_ACADAPTERTEST_LOW_POWER_RATING);
                        return false; 
                    case 3:
                        //Power rating too small
                        if (CDM_Mode)
                        {
                            CDM_LogString("The Smart Adapter power rating is too small for the system.");
                        }
                        else
                        {
                            DebugPrint("The Smart Adapter power rating is too small for the system.");
                        }
                        WriteDebugLogs("The Smart Adapter power rating is too small for the system.");
                        HandleTestError("AC Adapter power rating too small.", BatteryTestErrorCodes.ERROR_ACADAPTERTEST_POWER_RATING_TOO_SMALL);
                        return false;
                    case 4:
                        //Hardware not functioning
                        if (CDM_Mode)
                        {
                            CDM_LogString("The Smart Adapter is not functioning correctly.");
                        }
                        else
                        {
                            DebugPrint("The Smart Adapter is not functioning correctly.");
                        }
                        WriteDebugLogs("The Smart Adapter is not functioning correctly.");
                        HandleTestError("AC Adapter not functioning.", BatteryTestErrorCodes.ERROR_ACADAPTERTEST_NOT_FUNCTIONING);
                        return false;
                    // Any state number other than 0 to 4 passes as success, and no message is
                    // logged.
                    default :
                        return true;
                }
            }
            // Reached only when the adapter state stayed at its starting value of 99.
            return false;
        }
        #endregion

    }
}
