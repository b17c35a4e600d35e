/*
 * Collects battery readings for the test program, either from the system through the Casl command
 * wrappers or, when TestMode is set, from preloaded XML documents and fixed test values.
 * GetBatteryTestData drives the sequence. When charge control is supported, it forces each
 * selected battery into forced charge and checks the status word. It then reads the battery's XML
 * through GetBatteryInfo, parses it into the caller's BatteryData and BatteryInfo arrays with
 * ParseBatteryData, and restores normal charging. The shared ChargeControlSupported field is
 * downgraded to Failed when a status check fails, which routes later calls through the plain read
 * loop. GetBatteryCapacity and CheckBatteryAlarms then work only on the already-parsed arrays.
 */
using System;
using System.IO;
using System.Management;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace BatteryTest
{
    partial class Program
    {
        /// <summary>
        /// Counts Win32_PnPEntity instances from WMI whose DeviceID contains the substring PNP0C0A.
        /// Entities with a null DeviceID are skipped rather than throwing. Zero is returned when
        /// nothing matches.
        /// </summary>
        private UInt32 GetSupportedBatteryCount()
        {
            UInt32 BatteryCount = 0;
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_PnPEntity");
            ManagementObjectCollection theCollectionOfResults = searcher.Get();

            // The WMI query above has already run by this point, but in test mode its results are
            // ignored and a fixed count of 2 is reported.
            if (TestMode == true)
            {
                BatteryCount = 2;
                return BatteryCount;
            }

            BatteryCount = 0;
            foreach (ManagementObject pnpEntity in theCollectionOfResults)
            {
                PropertyDataCollection props = pnpEntity.Properties;

                if (props["DeviceID"].Value != null && props["DeviceID"].Value.ToString().Contains("PNP0C0A"))
                {
                    BatteryCount++;
                }
            }

            return BatteryCount;
        }

        /// <summary>
        /// Returns 0 on success, with DataOut holding the battery's XML as a string. Otherwise it
        /// returns a nonzero code that GetBatteryTestData stores in BatteryData[].TestResult.
        /// DataOut is null on every failure path. In test mode, the index with no stored document
        /// also yields null.
        /// </summary>
        private UInt32 GetBatteryInfo(byte BatteryIndex, out object DataOut)
        {
            DataOut = null;

            // Test mode serves only indexes 0, 1 and 2, from TestBatteryXmlData. InnerXml of the
            // stored document is the full markup string that the caller later passes to LoadXml.
            // Any other index, or a null slot, falls through to 147.
            if (TestMode == true)
            {
                if ((BatteryIndex == 0) && (TestBatteryXmlData[0] != null))
                {
                    DataOut = TestBatteryXmlData[0].InnerXml;
                    return 0;
                }

                if ((BatteryIndex == 1) && (TestBatteryXmlData[1] != null))
                {
                    DataOut = TestBatteryXmlData[1].InnerXml;
                    return 0;
                }

                if ((BatteryIndex == 2) && (TestBatteryXmlData[2] != null))
                {
                    DataOut = TestBatteryXmlData[2].InnerXml;
                    return 0;
                }

                return 147;
            }

            // Each wrapper result maps to a test code. e_OK gives 0. A signature failure and any
            // unlisted code give 147. Both the invalid-parameter and not-present codes give 96. A
            // busy controller gives 146, and a non-communicating battery gives 145. Every failure
            // is written to both the debug print and the debug log.
            enReturnCode er = CaslCommandExecuteWrapper("Battery.Info", BatteryIndex, out DataOut);

            if (er == enReturnCode.e_OK)
            {
                return 0;
            }
            else if (er == enReturnCode.e_INVALID_HP_SIGNATURE)
            {
                DebugPrint("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Failed due to Invalid IXVEVO Signature.");
                WriteDebugLogs("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Failed due to Invalid IXVEVO Signature.");
                return 147;
            }
            else if (er == enReturnCode.e_BIOS_INVALID_COMMAND_PARAM)
            {
                DebugPrint("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Failed (0x6) - No Battery Present.");
                WriteDebugLogs("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Failed (0x6) - No Battery Present.");
                return 96;
            }
            else if (er == enReturnCode.e_BIOS_BATTERY_NOT_PRESENT)
            {
                DebugPrint("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Failed (0x34) - No Battery Present.");
                WriteDebugLogs("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Failed (0x34) - No Battery Present.");
                return 96;
            }
            else if (er == enReturnCode.e_BIOS_BATTERY_CONTROLLER_OPERATION_IN_PROGRESS)
            {
                DebugPrint("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Failed (0x36) - Battery Busy.");
                WriteDebugLogs("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Failed (0x36) - Battery Busy.");
                return 146;
            }
            else if (er == enReturnCode.e_BIOS_BATTERY_NOT_COMMUNICATING)
            {
                DebugPrint("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Failed (0x37) - Battery Not Communicating.");
                WriteDebugLogs("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Failed (0x37) - Battery Not Communicating.");
                return 145;
            }
            else
            {
                DebugPrint("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Call Failed: " + er);
                WriteDebugLogs("Execute(Battery.Info) Index " + BatteryIndex.ToString() + " Call Failed: " + er);
            }

            // Reached only from the final else branch, since every other branch returns directly.
            return 147;
        }

        /// <summary>
        /// Copies named XML elements from the battery's document into the BatteryData and
        /// BatteryInfo entries at BatteryIndex. It then lets a CTLabelTestData.xml file override
        /// the label, serial number and manufacturer for batteries 0 and 1. The two steps are
        /// independent, so the override still runs when the document slot is null.
        /// </summary>
        private void ParseBatteryData(byte BatteryIndex, XmlDocument[] BatteryXmlData, BatteryData[] BatteryData, BatteryInfo[] BatteryInfo)
        {
            XmlNodeList NodeList;

            // Each tag is read from its first match only. Every element must be present, and the
            // numeric ones must hold decimal text in the UInt16 range 0–65535, or Convert.ToUInt16
            // throws. This block is outside the try below, so such exceptions propagate to the
            // caller.
            if (BatteryXmlData[BatteryIndex] != null)
            {
                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("Manufacturer");
                BatteryData[BatteryIndex].Manufacturer = NodeList[0].InnerText;

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("SerialNumber");
                BatteryData[BatteryIndex].SerialNumber = NodeList[0].InnerText;

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("CTLabel");
                BatteryData[BatteryIndex].CTLabel = NodeList[0].InnerText;

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("RemainingCapacity");
                BatteryData[BatteryIndex].RemainingCapacity = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("CellVoltage1");
                BatteryInfo[BatteryIndex].CellVoltage1 = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("CellVoltage2");
                BatteryInfo[BatteryIndex].CellVoltage2 = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("CellVoltage3");
                BatteryInfo[BatteryIndex].CellVoltage3 = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("CellVoltage4");
                BatteryInfo[BatteryIndex].CellVoltage4 = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("Current");
                BatteryInfo[BatteryIndex].Current = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("CycleCount");
                BatteryInfo[BatteryIndex].CycleCount = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("DesignCapacity");
                BatteryInfo[BatteryIndex].DesignCapacity = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("DesignVoltage");
                BatteryInfo[BatteryIndex].DesignVoltage = Convert.ToUInt16(NodeList[0].InnerText);

                // The XML element LastFullChargeCapacity feeds the FullChargeCapacity field, which
                // GetBatteryCapacity later uses as its divisor.
                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("LastFullChargeCapacity");
                BatteryInfo[BatteryIndex].FullChargeCapacity = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("MaxError");
                BatteryInfo[BatteryIndex].MaxError = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("StatusWord");
                BatteryInfo[BatteryIndex].StatusWord = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("Temperature");
                BatteryInfo[BatteryIndex].Temperature = Convert.ToUInt16(NodeList[0].InnerText);

                NodeList = BatteryXmlData[BatteryIndex].GetElementsByTagName("Voltage");
                BatteryInfo[BatteryIndex].Voltage = Convert.ToUInt16(NodeList[0].InnerText);
            }

            // Get CT Label and Serial Number
            string TestConfigFile = "CTLabelTestData.xml";
            // The override runs after the parse above, so values from this file replace those read
            // from the battery. Only tags that exist and are non-empty as node lists are applied.
            // Battery index 2 has no override tags and keeps its parsed values.
            if (GetTestModeInput() && File.Exists(TestConfigFile))
            {
                WriteDebugLogs("Getting Battery CT value and serial number from CTLabelTestData.xml");
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With XmlResolver set to null, the loader does not fetch external DTDs or
                    // entities referenced by the file.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(TestConfigFile);

                    if (BatteryIndex == 0)
                    {
                        NodeList = xmlDoc.GetElementsByTagName("PrimaryCTLabel");
                        if (NodeList != null && NodeList.Count > 0)
                        {
                            BatteryData[BatteryIndex].CTLabel = NodeList[0].InnerText;
                        }
                        NodeList = xmlDoc.GetElementsByTagName("PrimarySerialNumber");
                        if (NodeList != null && NodeList.Count > 0)
                        {
                            BatteryData[BatteryIndex].SerialNumber = NodeList[0].InnerText;
                        }
                        NodeList = xmlDoc.GetElementsByTagName("PrimaryManufacturer");
                        if (NodeList != null && NodeList.Count > 0)
                        {
                            BatteryData[BatteryIndex].Manufacturer = NodeList[0].InnerText;
                        }
                    }
                    else if (BatteryIndex == 1)
                    {
                        NodeList = xmlDoc.GetElementsByTagName("SecondaryCTLabel");
                        if (NodeList != null && NodeList.Count > 0)
                        {
                            BatteryData[BatteryIndex].CTLabel = NodeList[0].InnerText;
                        }
                        NodeList = xmlDoc.GetElementsByTagName("SecondarySerialNumber");
                        if (NodeList != null && NodeList.Count > 0)
                        {
                            BatteryData[BatteryIndex].SerialNumber = NodeList[0].InnerText;
                        }
                        NodeList = xmlDoc.GetElementsByTagName("SecondaryManufacturer");
                        if (NodeList != null && NodeList.Count > 0)
                        {
                            BatteryData[BatteryIndex].Manufacturer = NodeList[0].InnerText;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Load or lookup failures in the override file are logged and swallowed.
                    // Whatever fields were already assigned stay as they are.
                    WriteDebugLogs("An exception occurred 'GetTestData' : " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads the charge-control status word. It tries the override property first and falls
        /// back to the older property. It returns Supported from whichever property succeeds, and
        /// NotSupported with Status left at 0 if both fail. In test mode it returns
        /// TestChargeControl and leaves Status at 0.
        /// </summary>
        private ChargeControlSupport GetChargeControlStatus(out UInt32 Status)
        {
            Status = 0;

            if (TestMode == true)
            {
                return TestChargeControl;
            }

            enReturnCode result = enReturnCode.e_NOT_SUPPORTED;
            object DataOut = null;
            result = CaslCommandGetWrapper("Diags.BatteryChargeControlOverride", out DataOut);
            if (result == enReturnCode.e_OK)
            {
                // DataOut must be a boxed UInt32, or the unboxing cast throws. The bytes are
                // reassembled with bytes[0] as the lowest byte. On a little-endian host this gives
                // back the same value, for example 0x0000FF01 in, 0x0000FF01 out.
                byte[] bytes = BitConverter.GetBytes((UInt32)DataOut);
                Status = (uint)((uint)bytes[3] << 24 | (uint)bytes[2] << 16 | (uint)bytes[1] << 8 | (uint)bytes[0]);
                return ChargeControlSupport.Supported;
            }
            else
            {
                DebugPrint("Get(Diags.BatteryChargeControlOverride) Failed with code " + result);
                WriteDebugLogs("Get(Diags.BatteryChargeControlOverride) Failed with code " + result);
            }

            // Reached only when the override property failed. Its failure has already been logged
            // before this older property is tried.
            result = CaslCommandGetWrapper("Diags.BatteryChargeControl", out DataOut);
            if (result == enReturnCode.e_OK)
            {
                Status = (UInt32)DataOut;
                return ChargeControlSupport.Supported;
            }
            else
            {
                DebugPrint("Get(Diags.BatteryChargeControl) Failed with code " + result);
                WriteDebugLogs("Get(Diags.BatteryChargeControl) Failed with code " + result);
            }

            return ChargeControlSupport.NotSupported;
        }

        /// <summary>
        /// Sends a charge-control change for one battery. It tries the override property first. It
        /// retries with the older property only when the first attempt reports e_NOT_SUPPORTED or
        /// e_INVALID_PARAMETER. Any other failure is returned immediately, without the wait below.
        /// GetBatteryTestData ignores the returned code.
        /// </summary>
        private enReturnCode SetBatteryChargeState(byte BatteryIndex, ChargeControl ChargeState)
        {
            ChargeCommand cmd = new ChargeCommand();
            // Input is zeroed before the battery and command fields are set, and Input is the
            // value handed to the wrapper.
            cmd.Input = 0;

            // Test if the new OverrideChargeControls command is supported
            cmd.SelectedBattery = (BatteryIndex == 99) ? (byte)0x00 : BatteryIndex;
            cmd.Command = (byte)ChargeState;
            enReturnCode result = CaslCommandSetWrapper("Diags.BatteryChargeControlOverride", cmd.Input);
            switch (result)
            {
                case enReturnCode.e_OK:
                    break;

                case enReturnCode.e_NOT_SUPPORTED:
                case enReturnCode.e_INVALID_PARAMETER:
                    // retry with the old OverrideChargeControls command
                    cmd.SelectedBattery = BatteryIndex;
                    cmd.Command = (byte)ChargeState;
                    result = CaslCommandSetWrapper("Diags.BatteryChargeControl", cmd.Input);
                    if (result != enReturnCode.e_OK)
                    {
                        DebugPrint("Set(Diags.BatteryChargeControl) - Battery " + BatteryIndex + " State " + ChargeState + " Failed with code " + result);
                        WriteDebugLogs("Set(Diags.BatteryChargeControl) - Battery " + BatteryIndex + " State " + ChargeState + " Failed with code " + result);
                        return result;
                    }

                    break;

                default:
                    // The log reports cmd.SelectedBattery, which is 0 when the caller passed 99.
                    DebugPrint("Set(Diags.BatteryChargeControlOverride) - Battery " + cmd.SelectedBattery + " State " + ChargeState + " Failed with code " + result);
                    WriteDebugLogs("Set(Diags.BatteryChargeControlOverride) - Battery " + cmd.SelectedBattery + " State " + ChargeState + " Failed with code " + result);
                    return result;
            }

            // Wait to execute the Battery.Info call to avoid a race condition
            DebugPrint("Sleeping 3 seconds - Charge control change: " + BatteryIndex + " : " + ChargeState);
            WriteDebugLogs("Sleeping 3 seconds - Charge control change: " + BatteryIndex + " : " + ChargeState);
            // The 3000 ms pause runs only after a successful set. Every charge change in
            // GetBatteryTestData therefore adds three seconds, so reading all three batteries with
            // charge control costs six changes and about 18 seconds.
            Thread.Sleep(3000);

            return result;
        }

        /// <summary>
        /// SelectedBattery selects one battery as 0, 1 or 2, and 255 means all three. Results go
        /// into the caller's arrays at the battery's index. The arrays must have at least three
        /// entries on the charge-control path, and at least SystemBatterySupport entries on the
        /// plain path.
        /// </summary>
        private void GetBatteryTestData(ushort SelectedBattery, XmlDocument[] BatteryXmlData, BatteryData[] BatteryData, BatteryInfo[] BatteryInfo)
        {
            UInt32 ReturnData;
            UInt32 ChargeControlStatus;
            object BatteryInfoData = null;

            // Check Charge Control Status
            //   0xFF = Both Batteries in Normal Charge State
            //   0x01 = Primary Battery in Forced Charge State
            //   0x0100 = Secondary Battery in Forced Charge State
            //   0x010000 = Third Battery in Forced Charge State

            if (ChargeControlSupported == ChargeControlSupport.Supported)
            {
                // Get Primary Battery Info
                if (SelectedBattery == 0 || SelectedBattery == 255)
                {
                    // The forced-charge result is not checked here. Success is judged only from
                    // the status word read next.
                    SetBatteryChargeState(0, ChargeControl.ForcedCharge);
                    if (GetChargeControlStatus(out ChargeControlStatus) == ChargeControlSupport.NotSupported)
                    {
                        DebugPrint("GetChargeControlStatus Failed.");
                        WriteDebugLogs("GetChargeControlStatus Failed.");
                        ChargeControlSupported = ChargeControlSupport.Failed;
                    }
                    else if ((ChargeControlStatus & 0xFF) != 0x01 && (ChargeControlStatus & 0xFF) != 0xFF)
                    {
                        DebugPrint("Forced Charge Primary Battery Failed. Status " + ChargeControlStatus.ToString("X"));
                        WriteDebugLogs("Forced Charge Primary Battery Failed. Status " + ChargeControlStatus.ToString("X"));
                        ChargeControlSupported = ChargeControlSupport.Failed;
                    }

                    ReturnData = GetBatteryInfo(0, out BatteryInfoData);
                    if (ReturnData == 0)
                    {
                        BatteryXmlData[0] = new XmlDocument();
                        BatteryXmlData[0].XmlResolver = null;
                        // LoadXml throws if the returned string is not well-formed XML. On a
                        // failed read, the existing BatteryXmlData entry is left untouched and
                        // only TestResult records the code.
                        BatteryXmlData[0].LoadXml((string)BatteryInfoData);
                        ParseBatteryData(0, BatteryXmlData, BatteryData, BatteryInfo);
                    }
                    else
                    {
                        BatteryData[0].TestResult = ReturnData;
                    }

                    // Normal charging is restored whether the read succeeded or not, so a battery
                    // is not left in forced charge after this block.
                    SetBatteryChargeState(0, ChargeControl.Normal);
                }

                if (SelectedBattery == 1 || SelectedBattery == 255)
                {
                    SetBatteryChargeState(1, ChargeControl.ForcedCharge);
                    if (GetChargeControlStatus(out ChargeControlStatus) == ChargeControlSupport.NotSupported)
                    {
                        DebugPrint("GetChargeControlStatus Failed.");
                        WriteDebugLogs("GetChargeControlStatus Failed.");
                        ChargeControlSupported = ChargeControlSupport.Failed;
                    }
                    else if ((ChargeControlStatus & 0xFF00) >> 8 != 0x01 && (ChargeControlStatus & 0xFF00) >> 8 != 0xFF)
                    {
                        DebugPrint("Forced Charge Secondary Battery Failed. Status " + ChargeControlStatus.ToString("X"));
                        WriteDebugLogs("Forced Charge Secondary Battery Failed. Status " + ChargeControlStatus.ToString("X"));
                        ChargeControlSupported = ChargeControlSupport.Failed;
                    }

                    ReturnData = GetBatteryInfo(1, out BatteryInfoData);
                    if (ReturnData == 0)
                    {
                        BatteryXmlData[1] = new XmlDocument();
                        BatteryXmlData[1].XmlResolver = null;
                        BatteryXmlData[1].LoadXml((string)BatteryInfoData);
                        ParseBatteryData(1, BatteryXmlData, BatteryData, BatteryInfo);
                    }
                    else
                    {
                        BatteryData[1].TestResult = ReturnData;
                    }

                    SetBatteryChargeState(1, ChargeControl.Normal);
                }

                if (SelectedBattery == 2 || SelectedBattery == 255)
                {
                    SetBatteryChargeState(2, ChargeControl.ForcedCharge);
                    if (GetChargeControlStatus(out ChargeControlStatus) == ChargeControlSupport.NotSupported)
                    {
                        DebugPrint("GetChargeControlStatus Failed.");
                        WriteDebugLogs("GetChargeControlStatus Failed.");
                        ChargeControlSupported = ChargeControlSupport.Failed;
                    }
                    else if ((ChargeControlStatus & 0xFF0000) >> 16 != 0x01 && (ChargeControlStatus & 0xFF0000) >> 16 != 0xFF)
                    {
                        DebugPrint("Forced Charge Third Battery Failed. Status " + ChargeControlStatus.ToString("X"));
                        WriteDebugLogs("Forced Charge Third Battery Failed. Status " + ChargeControlStatus.ToString("X"));
                        ChargeControlSupported = ChargeControlSupport.Failed;
                    }

                    ReturnData = GetBatteryInfo(2, out BatteryInfoData);
                    if (ReturnData == 0)
                    {
                        BatteryXmlData[2] = new XmlDocument();
                        BatteryXmlData[2].XmlResolver = null;
                        BatteryXmlData[2].LoadXml((string)BatteryInfoData);
                        ParseBatteryData(2, BatteryXmlData, BatteryData, BatteryInfo);
                    }
                    else
                    {
                        BatteryData[2].TestResult = ReturnData;
                    }

                    SetBatteryChargeState(2, ChargeControl.Normal);
                }
            }
            else
            {
                // Without charge control, every index from 0 to SystemBatterySupport − 1 is read,
                // and SelectedBattery is ignored. A count of 0 reads nothing.
                for (byte Index = 0; Index < SystemBatterySupport; Index++)
                {
                    ReturnData = GetBatteryInfo(Index, out BatteryInfoData);
                    if (ReturnData == 0)
                    {
                        BatteryXmlData[Index] = new XmlDocument();
                        BatteryXmlData[Index].XmlResolver = null;
                        BatteryXmlData[Index].LoadXml((string)BatteryInfoData);
                        ParseBatteryData(Index, BatteryXmlData, BatteryData, BatteryInfo);
                    }
                    else
                    {
                        BatteryData[Index].TestResult = ReturnData;
                    }
                }
            }

            if (TestMode == true)
            {
                // In test mode the Failed downgrades made above are undone, so each call starts
                // again from TestChargeControl.
                ChargeControlSupported = TestChargeControl;
            }
        }

        /// <summary>
        /// Gives remaining charge as a whole percentage using integer arithmetic that truncates.
        /// For example, 4500 remaining over 6000 full gives 450000 / 6000 = 75, and 5999 over 6000
        /// gives 99. FullChargeCapacity must be nonzero, because integer division by zero throws
        /// DivideByZeroException.
        /// </summary>
        private UInt32 GetBatteryCapacity(byte ChargeIndex, BatteryData[] BatteryData, BatteryInfo[] BatteryInfo)
        {
            return (UInt32)((BatteryData[ChargeIndex].RemainingCapacity * 100) / BatteryInfo[ChargeIndex].FullChargeCapacity);
        }

        /// <summary>
        /// Returns true only when neither bit 15 (0x8000) nor bit 12 (0x1000) of the parsed
        /// StatusWord is set. For example, 0x00C0 passes, while 0x9000 fails at the first test.
        /// </summary>
        private bool CheckBatteryAlarms(byte ChargeIndex, BatteryData[] BatteryData, BatteryInfo[] BatteryInfo)
        {
            // Check For Active Alarms
            if ((BatteryInfo[ChargeIndex].StatusWord & 0x8000) != 0)
            {
                return false;
            }

            // Check Fully Discharged
            if ((BatteryInfo[ChargeIndex].StatusWord & 0x1000) != 0)
            {
                return false;
            }

            return true;
        }
    }
}
