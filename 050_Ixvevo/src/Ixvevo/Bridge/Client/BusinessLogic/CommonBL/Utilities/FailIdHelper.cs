using System.Text;
using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using IXVEVO.Vision.Utils.Logging;
using Newtonsoft.Json;
using Placeholders;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    /// <summary>
    /// Fields recovered from a fail ID, serialized to JSON by DecodeSoftwareFailIdAsync.
    /// </summary>
    public struct DecodedInformation
    {
        public string? Failcode;
        public string? SerialNumber;
        public DateTime TestDate;
        public DateTime WarrantyStartDate;

        public DecodedInformation(string failcode, string serialNum, DateTime testDate, DateTime wsd)
        {
            Failcode = failcode;
            SerialNumber = serialNum;
            TestDate = testDate;
            WarrantyStartDate = wsd;
        }
    }

    /// <summary>
    /// This class is used to generate Software Fail ID. The failID for every diagnostic is unique based around the data of the analysis engine
    /// </summary> 
    public class FailIdHelper
    {
        private const string diagSource = "530";
        public FailIdHelper(string failcode, DateTime warrantyStartDate, DateTime testTime, string serialNumber = "")
        {

        }

        public FailIdHelper(string softwareFailid)
        {
        }

        public FailIdHelper(TaskResponse taskResponse)
        {
        }

        public FailIdHelper(BaseDiagnosticResult diagnosticResult)
        {
            var serialNumber = UtilitiesHelper.GetSerialNumberAsync().Result;
            var bornOnDate = UtilitiesHelper.GetBornOnDateAsync().Result;
            foreach (var task in diagnosticResult.TaskResponses.Keys)
            {

            }
        }

        /// <summary>
        /// This method generates failIDs for fusion tasks which can directed to SFPS analysis engine (ADA)
        /// </summary>
        /// <param name="result">This is Base diagnostic result in which each task has a corresponding failID</param>
        /// <returns>List of failIds for each task in diagnostic response</returns>
        public List<string> GenerateSoftwareFailIds(BaseDiagnosticResult result)
        {
            List<string> softwareFailIdCol = new();

            foreach (var task in result.TaskResponses.Keys)
            {
                softwareFailIdCol.Add(GenerateSoftwareFailId(task));
            }

            return softwareFailIdCol;
        }

        /// <summary>
        /// This method generates a failID for a specific task which can directed to the SFPS analysis engine (ADA) 
        /// </summary>
        /// <param name="task">Specific Task in which failID is generated</param>
        /// <returns>failID for the specific task</returns>
        public static string GenerateSoftwareFailId(TaskResponse task)
        {
            string sfid = string.Empty;
            try
            {
                // Get Serial Number
                string serialNumber = UtilitiesHelper.GetSerialNumberAsync().Result;
                // Get Failcode
                string failCode = ConvertResultCodetoErrorCode(task.ResultCode, DiagnosticType.Software, DiagnosticModule.Undefined);
                // Get BornOn Date
                DateTime warrantyStartDate = UtilitiesHelper.GetBornOnDateAsync().Result;
                // Get Test Time
                DateTime testTime = task.EndTime;
                // Arguments go warranty date then test time, but the overload takes testDate then
                // warrantyStartDate, so the two dates land swapped there.
                sfid = GenerateSoftwareFailId(serialNumber, failCode, warrantyStartDate, testTime);
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error(555706,
                    StringTable.LocalText076() + e.Message, 0);
            }
            // Empty when any step throws; the error is logged instead.
            return sfid;
        }

        /// <summary>
        /// This method generates a failID for a specific task which can directed to the SFPS analysis engine (ADA) 
        /// </summary>
        /// <param name="serialNumber">The serial number of the PC</param>
        /// <param name="failCode">Fully qualified error code for the failure of the diagnostic module</param>
        /// <param name="testDate">Test time at which the diagnostic was executed</param>
        /// <param name="warrantyStartDate">Warranty start date for the PC</param>
        /// <returns>failID for the specific task</returns>
        public static string GenerateSoftwareFailId(string serialNumber, string failCode, DateTime testDate, DateTime warrantyStartDate)
        {
            // The encoded payload gets a checksum appended, is Base32 encoded, gets a suffix, then
            // is split into groups.
            string data = StringTable.LocalText058(), softwareFailId = StringTable.LocalText058();

            XorChecksumCalculator binConverter = new();
            SerialNumberCodec builder = new(serialNumber, failCode, testDate, warrantyStartDate);
            Base32Codec charEncoder = new();

            data = builder.BuildEncodedCode();
            // An empty encoded payload yields the initial value with no checksum or grouping.
            if (data != string.Empty)
            {
                string checkSum = binConverter.PackBitsWithChecksum(data);
                string failIdWithChecksum = data + checkSum;
                softwareFailId = charEncoder.EncodeBase32(failIdWithChecksum);
                softwareFailId += StringTable.LocalText077();
                softwareFailId = FormatEncodedFusionScode(softwareFailId);
            }

            return softwareFailId;
        }

        /// <summary>
        /// This method formats the software failID by inserting a separator after every 6th character of the failID
        /// </summary>
        /// <param name="softwareFailId">Unformatted failID for a specific task</param>
        /// <returns>Formmatted failID for a specific task</returns>
        private static string FormatEncodedFusionScode(in string softwareFailId)
        {
            int count = 0;
            string formattedFailId = StringTable.LocalText058();
            foreach (char c in softwareFailId)
            {
                // Inserts the separator after every 6th character except the last, so a
                // 12-character ID gives two groups of 6 with one separator.
                if ((count + 1) % 6 == 0 && (count + 1) != softwareFailId.Length)
                {
                    formattedFailId += c;
                    formattedFailId += StringTable.LocalText068();
                }
                else
                {
                    formattedFailId += c;
                }
                count++;
            }
            return formattedFailId;
        }

        /// <summary>
        /// This method extracts checksum from a decoded failID string
        /// </summary>
        /// <param name="binaryString">Decoded failID string</param>
        /// <returns>Checksum for the failID string</returns>
        public string GetChecksumFromDecodedBinaryString(in string binaryString)
        {
            string checksum = StringTable.LocalText058();
            // Only a 150-character decoded string holds a checksum: the 8 characters starting 23
            // from the end, positions 127 to 134.
            if (binaryString.Length == 150)
            {
                checksum = binaryString.Substring(binaryString.Length - 23, 8);
            }
            return checksum;
        }

        /// <summary>
        /// This methods decodes failID and extracts the failcode, serial number and associated dates
        /// </summary>
        /// <param name="softwareFailId">Encoded Failid</param>
        /// <returns>Decoded information in a json string</returns>
        public async Task<string> DecodeSoftwareFailIdAsync(string softwareFailId)
        {
            // Runs on the thread pool; an invalid or unparsable ID is logged and yields an empty
            // string, not an exception.
            string getDecodedInfo()
            {
                string returnJSON = string.Empty;
                string decodedSWFID = StringTable.LocalText058();
                Base32Codec charEncoder = new();
                try
                {
                    // Validate the FailID using Checksum
                    if (IsValid(softwareFailId))
                    {
                        // Decode the FailID
                        decodedSWFID = charEncoder.DecodeBase32(softwareFailId);
                    }
                    else
                    {
                        throw new InvalidDataException(StringTable.LocalText479());
                    }
                    SerialNumberCodec builder = SerialNumberCodec.Parse(decodedSWFID);
                    returnJSON = JsonConvert.SerializeObject(new DecodedInformation(builder.FailCode, builder.SerialNumber, builder.TestDate, builder.WarrantyStartDate));
                }
                catch (Exception e)
                {
                    CDXCmnData.GetInstance().LogOut.Error(555707, StringTable.LocalText480() + e.Message, 0);
                }
                return returnJSON;
            }

            string returnValue = string.Empty;
            returnValue = await Task<string>.Run(getDecodedInfo);
            return returnValue;
        }

        /// <summary>
        /// This method validates the failID using the checksum. It generates a checksum for the decoded failID and matches it against the original checksum
        /// </summary>
        /// <param name="softwareFailId">Encoded Failid</param>
        /// <returns>True if checksum matches. False if checksum does not match</returns>
        internal bool IsValid(in string softwareFailId)
        {
            bool isValidFailId = false;
            string failId = StringTable.LocalText058();
            Base32Codec charEncoder = new();
            try
            {
                if (softwareFailId != string.Empty)
                {
                    failId = charEncoder.DecodeBase32(softwareFailId);
                    // The checksum is computed over the first 127 characters; a decoded string
                    // shorter than 127 throws and is reported as invalid.
                    string subString = failId.Substring(0, 127);
                    if (failId != string.Empty)
                    {
                        XorChecksumCalculator binConverter = new();
                        string checkSum = binConverter.PackBitsWithChecksum(subString);
                        string originalCheckSum = GetChecksumFromDecodedBinaryString(failId);
                        // A decoded length other than 150 gives the initial checksum value, which
                        // is compared as is.
                        if (checkSum == originalCheckSum)
                        {
                            isValidFailId = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error(555708, StringTable.LocalText078() + e.Message, 0);
            }
            return isValidFailId;
        }

        /// <summary>
        /// This method converts the result code to a Software failID error code
        /// </summary>
        /// <param name="resultCode">The result code of that task</param>
        /// <param name="diagType">Fusion or Diagnostic Utility</param>
        /// <param name="diagModule">The diagnostic module for which you want the error code</param>
        /// <returns>Error code for a specific task</returns>
        public static string ConvertResultCodetoErrorCode(int resultCode, DiagnosticType diagType, DiagnosticModule diagModule)
        {
            StringBuilder stringBuilder = new();
            string failCode = StringTable.LocalText079();

            if (diagType == DiagnosticType.Software)
            {
                failCode = StringTable.LocalText080();
            }
            failCode = string.Concat(failCode, GetModuleCode(diagModule));

            string resCode = string.Empty;
            try
            {
                // Pads the hex code to three digits: 15 becomes "F" with two pads, 255 becomes
                // "FF" with one, and 4095 "FFF" with none.
                if (resultCode <= 255)
                {
                    failCode += StringTable.LocalText065();
                    if (resultCode <= 15)
                    {
                        failCode += StringTable.LocalText065();
                    }
                }
                else if (resultCode > 4095)
                {
                    // Above 4095 does not fit three hex digits; the error is logged and an empty
                    // string is returned.
                    throw new ArgumentException(StringTable.LocalText081());
                }

                stringBuilder.Append(failCode);
                stringBuilder.Append(Convert.ToString(resultCode, 16));
                resCode = stringBuilder.ToString().ToUpper();
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(555709, StringTable.LocalText082() + ex.Message, 0);
            }
            return resCode;
        }

        /// <summary>
        /// This method gets the coresponding failID substring for each core module
        /// </summary>
        /// <param name="diagModule">Core diagnostic module</param>
        /// <returns>FailID substring for the module</returns>
        internal static string GetModuleCode(DiagnosticModule diagModule)
        {
            string failCode = string.Empty;
            // Modules with no case of their own share the default code.
            switch (diagModule)
            {
                case DiagnosticModule.Audio:
                    failCode = StringTable.LocalText083();
                    break;
                case DiagnosticModule.Battery:
                    failCode = StringTable.LocalText084();
                    break;
                case DiagnosticModule.Performance:
                    failCode = StringTable.LocalText085();
                    break;
                case DiagnosticModule.Video:
                    failCode = StringTable.LocalText086();
                    break;
                case DiagnosticModule.Camera:
                    failCode = StringTable.LocalText087();
                    break;
                case DiagnosticModule.CPU:
                    failCode = StringTable.LocalText088();
                    break;
                case DiagnosticModule.Storage:
                    failCode = StringTable.LocalText089();
                    break;
                default:
                    failCode = StringTable.LocalText090();
                    break;
            }

            return failCode;
        }
    }
}
