using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;

#pragma warning disable CS8602 // Dereference of a possibly null reference.
#pragma warning disable CS8604 // Possible null reference argument.

namespace Placeholders
{
    /// <summary>
    /// Packs a 10-character serial number, a warranty start date, a test time and a fail code into
    /// a 127-character bit string, and unpacks them again.
    /// </summary>
    internal class SerialNumberCodec
    {
        //Initialize variables for Structs
        internal string FailCode { get; set; }
        internal string SerialNumber { get; set; }
        internal DateTime WarrantyStartDate { get; set; }
        internal DateTime TestDate { get; set; }
        string m_characterSet { get; set; }
        private Dictionary<char, int> Encoder = new Dictionary<char, int>(); // char to int
        private Dictionary<int, char> Decoder = new Dictionary<int, char>(); // int to char
        List<int> m_randnums = new List<int>();

        internal SerialNumberCodec(string serialNumber, string failCode,
            DateTime testDateTime, DateTime warrantyStartDate)
        {
            SerialNumber = serialNumber;
            FailCode = failCode;
            TestDate = testDateTime;
            WarrantyStartDate = warrantyStartDate;
            Init();
        }

        /// <summary>
        /// Expects a 150-character bit string, which Parse checks. Fields are read at fixed
        /// offsets: warranty at 30, test time at 45, fail code at 77, and the serial at 97 and 0.
        /// </summary>
        internal SerialNumberCodec(string encodedSerialNumber)
        {
            Init();
            //Get Warranty Start Date
            string encodedWarrantyStartDate = ExtractInformation(encodedSerialNumber);
            WarrantyStartDate = DecodeWarrantyStartDate(encodedWarrantyStartDate);
            //Get Test Date and Time Stamp Test Date
            string encodedTestDate = ExtractInformationTestDate(encodedSerialNumber);
            TestDate = DecodeTestSequence(encodedTestDate);
            //Get Fail Code
            string encodedFailCode = ExtractInformationFailCode(encodedSerialNumber);
            FailCode = DecodeFailCode(encodedFailCode);
            //Get Serial Number
            string encodedSerialNumberOrder = ExtractInformationSN(encodedSerialNumber);
            SerialNumber = BinaryToChar(encodedSerialNumberOrder);
        }

        /// <summary>
        /// Maps each of the 35 allowed characters to a distinct 6-bit value. The letter B is not in
        /// the set, so it cannot be encoded.
        /// </summary>
        private void Init()
        {
            //load characterset
            m_characterSet = "0123456789ACDEFGHIJKLMNOPQRSTUVWXYZ";
            //create array to create substitute ciphers
            int[] randArray = { 1, 18, 48, 47, 19, 42, 51, 12, 33, 56, 39, 30, 62, 63, 60, 0, 4, 8, 16, 15, 21, 3, 61, 52, 7, 57, 49, 58, 45, 41, 55, 35, 59, 31, 2, 32 };
            int i = 0;
            foreach (int number in randArray)
            {
                m_randnums.Add(number);
                i++;
            }
            //build character to int map
            for (i = 0; i < m_characterSet.Length; i++)
            {
                // Building both dictionaries from the same pairs keeps encoding and decoding
                // symmetric. Add would throw on a duplicate value.
                Encoder.Add(m_characterSet[i], m_randnums[i]);
                Decoder.Add(m_randnums[i], m_characterSet[i]);
            }
        }

        /// <summary>
        /// This function encodes this class to the encoded string with the given information of the class. 
        /// </summary>
        /// <returns>Encoded SerialNumber String</returns>
        internal string BuildEncodedCode()
        {
            List<int> serialNumberIntegerVector = new List<int>();
            List<int> failCodeIntegerVector = new List<int>();
            string returnString = "";

            //Do the Quality Checks
            int errSerialNumber = ValidateSerialNumber(SerialNumber, out serialNumberIntegerVector);
            int errFailCode = ValidateFailCode(FailCode, ref failCodeIntegerVector);
            // Nothing is encoded unless both validations pass, and the result is then an empty
            // string.
            if (serialNumberIntegerVector != null && (errSerialNumber + errFailCode) == 0)
            {

                // Serial characters 6 to 10 go first and characters 1 to 5 go last. The decoder
                // depends on this order by reading offset 97 before offset 0.
                for (int i = 5; i < 10; i++)
                {
                    returnString += DecToBinary(serialNumberIntegerVector[i], 6);
                }
                // Years are stored as an offset from 2000 in 6 bits, so 2000 to 2063 fit. For 2024
                // the stored value is 24, written as 011000.
                returnString += DecToBinary(WarrantyStartDate.Year - 2000, 6);
                returnString += DecToBinary(WarrantyStartDate.DayOfYear, 9);
                returnString += DecToBinary(TestDate.Year - 2000, 6);
                returnString += DecToBinary(TestDate.DayOfYear, 9);
                returnString += DecToBinary(TestDate.Hour, 5);
                returnString += DecToBinary(TestDate.Minute, 6);
                returnString += DecToBinary(TestDate.Second, 6);
                returnString += DecToBinary(failCodeIntegerVector[0], 1);
                returnString += DecToBinary(failCodeIntegerVector[1], 2);
                returnString += DecToBinary(failCodeIntegerVector[2], 5);
                returnString += DecToBinary(failCodeIntegerVector[3], 12);
                for (int i = 0; i < 5; i++)
                {
                    returnString += DecToBinary(serialNumberIntegerVector[i], 6);
                }
                // The layout is 30+6+9+6+9+5+6+6+1+2+5+12+30 = 127 bits. A value too wide for its
                // field makes the string longer, which is why the length is checked.
                if (returnString.Length != 127)
                {
                    returnString = "";//Internal Error
                }
            }
            return returnString;
        }

        /// <summary>
        /// Validates the Serial Number before encoding and returns the integer array as the output. 
        /// </summary>
        /// <param name="serialNumber">Serial Number</param>
        /// <param name="serialNumberIntegerVector">Integer Array of Serial Number</param>
        /// <returns>0 when valid, otherwise 1</returns>
        private int ValidateSerialNumber(in string serialNumber, out List<int> serialNumberIntegerVector)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(
                (int)UTILITIES_LOG_EVENTS.NOTIFICATION_EVENT, string.Format(StringTable.LocalText059(), System.Reflection.MethodInfo.GetCurrentMethod().Name));
            int nRet = 1;
            serialNumberIntegerVector = new List<int>();
            // A serial number of any length other than 10 is rejected. A character outside the set
            // throws KeyNotFoundException, which is logged and treated as invalid.
            if (serialNumber.Length == 10)
            {
                try
                {
                    for (int i = 0; i < serialNumber.Length; i++)
                    {
                        serialNumberIntegerVector.Add(Encoder[serialNumber[i]]);
                    }
                    nRet = 0;
                }
                catch (Exception e)
                {
                    nRet = 1;
                    CDXCmnData.GetInstance().LogOut.Error((int)UTILITIES_LOG_EVENTS.ENCODE_SERIAL_NUMBER, "Invalid character used in SN. Allowable characterset includes 0-9, A and C-Z. " + e.Message);  
                }
            }

            return nRet;
        }

        /// <summary>
        /// This function decodes 6 bit binary code to the character
        /// </summary>
        /// <param name="binaryString">Binary 6 bit String</param>
        /// <returns>Decoded Character string</returns>
        private string BinaryToChar(string binaryString)
        {
            string decodedString = string.Empty;
            string binaryStringBuffer = "";
            //decode using correct substitute cipher from 6 bit strings to one character  
            int nLen = binaryString.Length;
            for (int i = 0; i < nLen; i++)
            {
                binaryStringBuffer += binaryString[i];
                if (((i + 1) % 6) == 0)
                {
                    decodedString += Decoder[Convert.ToInt32(binaryStringBuffer, 2)];
                    binaryStringBuffer = "";
                }
            }

            return decodedString;
        }

        /// <summary>
        /// This function decodes the Fail Code
        /// </summary>
        /// <param name="encodedFailCode">Input Binary String for Fail Code</param>
        /// <returns>Decoded Fail Code</returns>
        private string DecodeFailCode(string encodedFailCode)
        {
            string priorityCode = "0123456";
            //decode priority character
            string decodedStatus = encodedFailCode.Substring(0, 1);
            decodedStatus = Convert.ToInt16(decodedStatus, 2).ToString();
            //decode sub status
            string decodedSSN = encodedFailCode.Substring(1, 2);
            decodedSSN = Convert.ToInt16(decodedSSN, 2).ToString();
            //decode additional debug code
            string decodedADC = encodedFailCode.Substring(3, 5);
            decodedADC = priorityCode[Convert.ToInt16(decodedADC, 2)].ToString().ToUpper();
            //decode issue component enum
            string decodedICE = encodedFailCode.Substring(8, 12);
            decodedICE = Convert.ToString(Convert.ToInt16(decodedICE, 2), 16).ToUpper().PadLeft(3, '0');
            //build decoded segments into return string
            return decodedStatus + decodedSSN + decodedADC + decodedICE;
        }


        private DateTime DecodeWarrantyStartDate(string encodedWarrantyStartDate)
        {
            //decode year and get true date
            int year = Convert.ToInt32(encodedWarrantyStartDate.Substring(0, 6), 2) + 2000;
            //decode day of year and get true date
            int addingDays = Convert.ToInt32(encodedWarrantyStartDate.Substring(6, 9), 2) - 1;
            //rebuild the time swequence
            return new DateTime(year, 1, 1) + new TimeSpan(days: addingDays, 0, 0, 0);
        }

        //This function validates the Failcode before encoding and returns the integer array as the output. 
        private int ValidateFailCode(in string failCode, ref List<int> failCodeIntegerVector)
        {
            //first check the failcode against the validation expression
            string regEx = StringTable.LocalText064();      //Fail code Bits validation
            int nRet = 0;
            if (!System.Text.RegularExpressions.Regex.Match(failCode, regEx).Success)
            {
                nRet = 1;
            }
            else
            {
                // The third fail-code character is stored as its index in "0123456". The last
                // three characters are read as hex into 12 bits.
                string priorityCode = "0123456";
                //extract failCode segments and parse them into output parameter
                string failCodeSegment = failCode;
                failCodeIntegerVector.Add(Convert.ToInt32(failCodeSegment.Substring(0, 1)));
                failCodeIntegerVector.Add(Convert.ToInt32(failCodeSegment.Substring(1, 1)));
                failCodeIntegerVector.Add(priorityCode.IndexOf(failCodeSegment.Substring(2, 1)));
                failCodeIntegerVector.Add(Convert.ToInt32(failCodeSegment.Substring(3, 3), 16));
            }

            return nRet;

        }

        /// <summary>
        ///This function pads the given binary string with leading zeros up to the given size.
        /// </summary>
        /// <param name="size">Total Size</param>
        /// <param name="binary">Current String</param>
        public static void PadWithZeros(int size, ref string binary)
        {
            int sizeDiff = size - binary.Length;
            if (sizeDiff <= 0)
            {
                return;
            }

            for (int i = 0; i < sizeDiff; i++)
            {
                binary = "0" + binary;
            }

        }

        /// <summary>
        /// Creates the codec from a 150 bit encoded string
        /// </summary>
        /// <param name="encodedString">Given 150 bit String</param>
        /// <returns>Decoded codec</returns>
        public static SerialNumberCodec Parse(string encodedString)
        {
            if (encodedString.Length != 150)
            {
                throw new ArgumentException(StringTable.LocalText066());
            }
            return new SerialNumberCodec(encodedString);
        }


        /// <summary>
        /// Extract the Test Segment from the encoded string
        /// </summary>
        /// <param name="encodedString">Encoded String</param>
        /// <returns>Binary Code from Test Segment</returns>
        private static string ExtractInformationTestDate(string encodedString)
        {
            string encodedWarrantyStartDate = encodedString.Substring(45, 32);
            return encodedWarrantyStartDate;
        }


        /// <summary>
        /// Extract Information of the format the encoded string is given for time stamp string
        /// </summary>
        /// <param name="encodedString">Encoded String</param>
        /// <returns>Binary code from Time Segment</returns>
        private static string ExtractInformation(string encodedString)
        {
            string timeStringStampEncoded = encodedString.Substring(30, 15);
            return timeStringStampEncoded;
        }


        /// <summary>
        /// Extracts the serial number parts of the given 150 bit string
        /// </summary>
        /// <param name="encodedString">Given 150 bit String</param>
        /// <returns>Binary code of the serial number</returns>
        private static string ExtractInformationSN(string encodedString)
        {
            string snEncoded = encodedString.Substring(97, 30) + encodedString.Substring(0, 30);
            return snEncoded;
        }

        private static string ExtractInformationFailCode(string encodedString)
        {
            string failCodeEncoded = encodedString.Substring(77, 20);
            return failCodeEncoded;
        }

        private DateTime DecodeTestSequence(string encodedTestDate)
        {
            //decode year and get true date
            int year = Convert.ToInt32(encodedTestDate.Substring(0, 6), 2) + 2000;
            //decode day of year and get true date
            int addingDays = Convert.ToInt32(encodedTestDate.Substring(6, 9), 2) - 1;
            //decode hour and get true date
            int hour = Convert.ToInt32(encodedTestDate.Substring(15, 5), 2);
            //decode minute and get true date
            int minute = Convert.ToInt32(encodedTestDate.Substring(20, 6), 2);
            //decode seconds and get true date
            int seconds = Convert.ToInt32(encodedTestDate.Substring(26, 6), 2);
            //rebuild the time swequence
            return new DateTime(year, 1, 1) + new TimeSpan(days: addingDays, hour, minute, seconds);
        }

        /// <summary>
        /// Returns an empty string on failure, and BuildEncodedCode's length check then rejects the
        /// result. A number longer than size is not cut down.
        /// </summary>
        private string DecToBinary(in int element, in int size)
        {
            string binaryReturn = "";
            try
            {
                if (size > 64)
                {
                    throw new Exception("Binary Conversion Overflow. ");
                }
                binaryReturn = Convert.ToString(element, 2);
                PadWithZeros(size, ref binaryReturn);
            }
            catch (Exception e)
            {
                binaryReturn = "";
                CDXCmnData.GetInstance().LogOut.Error(555703, "Encoding Decimal to Binary Error. " + e.Message);
            }
            return binaryReturn;
        }
    }

    /// <summary>
    /// Converts between a bit string and Base32 characters, 5 bits per character. Trailing bits
    /// that do not fill a group of 5 are dropped when encoding.
    /// </summary>
    internal class Base32Codec
    {
        internal string EncodeBase32(in string inputString)
        {
            //This is just adding encoding to increase the character length for the UPC 
            string returnString = "";
            string sixBitString = inputString;
            string cs = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
            string s32 = "";
            //encode using correct substitute cipher 
            int nLen = sixBitString.Length;
            for (int i = 0; i < nLen; i++)
            {
                s32 += sixBitString[i];
                if (((i + 1) % 5) == 0)
                {
                    returnString += cs[Convert.ToInt32(s32, 2)];
                    s32 = "";
                }
            }
            return returnString;
        }
        internal string DecodeBase32(in string encodedString)
        {
            string binaryString = encodedString;
            const string CS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
            string binaryConvert = "";
            string encodedStringBuffer = "";

            try
            {
                // Dashes are removed before decoding. Any other character outside the alphabet
                // makes the whole result empty.
                if (binaryString.Contains("-"))
                {
                    binaryString = "";
                    foreach (char s in encodedString)
                    {
                        if (s != '-')
                        {
                            binaryString += s;
                        }
                    }
                }
                string sixCheck = "";

                foreach (char s in binaryString)
                {
                    if (CS.Contains(s))
                    {
                        sixCheck = Convert.ToString(CS.IndexOf(s), 2);
                        ByteSwitching(5, ref sixCheck);
                        binaryConvert += sixCheck;
                    }
                    else
                    {
                        throw new Exception("UPC must contain 0-9 or single dash.");
                    }

                }
                encodedStringBuffer = binaryConvert;
            }
            catch (Exception appEx)
            {
                CDXCmnData.GetInstance().LogOut.Error((int)UTILITIES_LOG_EVENTS.DECODE_SERIAL_NUMBER, " Error " + appEx.Message);
            }
            return encodedStringBuffer;
        }

        private void ByteSwitching(int size, ref string s)
        {
            int sizeDiff = size - s.Length;
            if (sizeDiff < 0)
            {
                return;
            }

            for (int i = 0; i < sizeDiff; i++)
            {
                s = "0" + s;
            }
        }
    }

    /// <summary>
    /// XORs the 8-bit bytes of the bit string together with the constant 175 to produce an 8-bit
    /// checksum string.
    /// </summary>
    internal class XorChecksumCalculator
    {
        internal string PackBitsWithChecksum(in string binaryString)
        {
            string section = string.Empty;
            List<int> checkSumField = new List<int>();
            string returnValue = "";

            string visibleString = binaryString;
            // The appended 0 makes 127 bits up to 128, which is exactly 16 bytes. Any bits left
            // over after the last full byte are ignored.
            visibleString += "0";

            //split the string into pieces of 8
            if (binaryString.Length > 0)
            {
                int count = visibleString.Length;
                for (int i = 0; i < count; i++)
                {
                    section += visibleString[i];
                    if (((i + 1) % 8) == 0)
                    {
                        checkSumField.Add(Convert.ToInt32(section, 2));
                        section = "";
                    }
                }
                //perform checksum operation 
                string checkSumString = Convert.ToString(ComputeXorChecksum(checkSumField, 175), 2);
                SerialNumberCodec.PadWithZeros(8, ref checkSumString);
                returnValue = checkSumString;
            }

            return returnValue;
        }

        internal int ComputeXorChecksum(in List<int> binaryIntegerVector, int generatorPolynomial = 175)
        {
            int checkSumDecimalValue = 0;

            try
            {
                foreach( int binaryValue in binaryIntegerVector )
                {
                    checkSumDecimalValue ^= binaryValue;
                }
                checkSumDecimalValue ^= generatorPolynomial;
            }
            catch (Exception e)
            {
                checkSumDecimalValue = 0;
                CDXCmnData.GetInstance().LogOut.Error(555705, "Checksum Incompleted. " + e.Message);
            }
            return checkSumDecimalValue;
        }
    }


}
