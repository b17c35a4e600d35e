/*
 * Encodes and decodes a 27-character warranty ID carrying a ten-character serial number, a
 * warranty start date, a test date, a failure code, an 8-bit checksum and a two-digit version.
 * Encoding maps each serial character to a 6-bit value and packs each date as a 6-bit year offset
 * from 2000 above a 9-bit day of year. It then computes the checksum, splits the fields into 22
 * five-bit values and writes them as symbols from a 32-character alphabet in dash-separated
 * groups, followed by the version as two decimal digits. Decoding reverses these steps and rejects
 * codes that fail any stage. The packed struct is the working buffer passed by ref between the
 * pack, unpack and checksum helpers, which otherwise share only the static tables.
 */
using IXVEVO.Vision.Utils.Logging;
using System;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK;
namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    public class WarrantyIDHelper
    {
        /// <summary>
        /// Plain calendar date; a date of all zeros is how the decoder reports an absent date
        /// (packed day of year 0).
        /// </summary>
        private struct CalendarDate
        {
            public UInt16 Year;
            public byte Month;      /* 1-12 */
            public byte Day;        /* 1-31 */
        }

        /// <summary>
        /// Decoder output in readable form: serial rebuilt as text, dates expanded from
        /// day-of-year, and the version parsed from the last two characters.
        /// </summary>
        private struct DecodedWarrantyFields
        {
            public string SerialNumber;
            public CalendarDate WarrantyStartDate;
            public CalendarDate TestDate;
            public UInt16 FailureCode;
            public byte CheckSum;
            public UInt16 Version;
        }

        /// <summary>
        /// Intermediate packed form shared by the encoder, the decoder and the checksum.
        /// MappedSerialNumber holds one 6-bit value per serial character. Each date field holds a
        /// year offset in bits 9-14 and a day of year in bits 0-8. Only the low 12 bits of
        /// FailureCode2 are packed. Bit5Array holds one 5-bit value per output symbol, but only
        /// indices 0 to 21 carry field data.
        /// </summary>
        private struct PackedWarrantyFields
        {
            public byte[] MappedSerialNumber;      // 10 bytes Serial_Number
            public UInt16 WarrantyStartDays;     // Warranty Start Date
            public UInt16 TestDays;      // Test Date
            public UInt16 FailureCode2;      // Failure Code
            public byte Checksum;        // Check Sum
            public byte VERHI;     // Version High
            public byte VERLO;     // Version Low
            public byte[] Bit5Array;
        }

        /// <summary>
        /// Serial character mapping, indexed 0-9 for digits '0'-'9' and 10-35 for letters 'A'-'Z'.
        /// Its values stay within 0..63, which is the 6-bit width the packing code assumes per
        /// character.
        /// </summary>
        private static readonly byte[] SNRandomMapTable = 
            { 1, 18, 48, 47, 19, 42, 51, 12, 33, 56,
			  39, 30, 62, 63, 60, 0, 4, 8, 16, 15,
			  21, 3, 61, 52, 7, 57, 49, 58, 45, 41,
			  55, 35, 59, 31, 2, 32 };
        /// <summary>
        /// Output alphabet: the position of a symbol is the 5-bit value it stands for. The 32
        /// entries are ten digits and upper-case letters without I, O, Y and Z. Lower-case input is
        /// therefore not recognised by the decoder.
        /// </summary>
        private static readonly UInt16[] Char16EncodingTable = 
            { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 
            'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 
            'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X' };
        /// <summary>
        /// Month lengths; row 0 is a common year and row 1 a leap year, indexed as [leap, month -
        /// 1].
        /// </summary>
        private static readonly byte[,] MonthDayMappingTable =             
            { { 31,  28,  31,  30,  31,  30,  31,  31,  30,  31,  30,  31 },
            { 31,  29,  31,  30,  31,  30,  31,  31,  30,  31,  30,  31} };

        /// <summary>
        /// Together with the five constants below, this forms the full set of version numbers the
        /// decoder accepts; any other parsed version fails with ERROR_BAD_WARRANTY_VERSION.
        /// </summary>
        private const int LATEST_WARRANTY_ID_VERSION = 3;

        //Now START with '1' for Windows diag warranty ID. All other values reserved.
        private const int WINDOWS_WARRANTY_ID_VERSION = 13;

        //Support Assistance
        private const int HP_SUPPORT_ASSISTANCE = 23;
        //PCDisplaysDocks
        private const int HP_PC_DISPLAYS_DOCKS_DIAG_WIN = 33;

        //CrOSDiags
        private const int HP_CHROME_OS_DIAGS = 43;

        //DeviceCheck
        private const int HP_DEVICE_CHECK = 53;

        /// <summary>
        /// Status codes. The three date errors sit at 0xFFFD-0xFFFF so they can share the UInt16
        /// return of CDX_GetDayOfYear with real day numbers, which never exceed 366.
        /// </summary>
        public const int SUCCESS = 0;
        public const int ERROR_WRONG_YEAR = 0xFFFF;
        public const int ERROR_WRONG_MONTH = 0xFFFE;
        public const int ERROR_WRONG_DAY = 0xFFFD;
        public const int ERROR_BAD_WID = 0xF001;
        public const int ERROR_BAD_CHECK_SUM = 0xF002;
        public const int ERROR_BAD_WARRANTY_VERSION = 0xF003;
        public const int ERROR_BAD_SN = 0xF008;
        /// <summary>
        /// Layout sizes: 24 non-dash characters (22 data symbols plus 2 version digits), 6 symbols
        /// per group and 3 dashes, for 27 visible characters.
        /// </summary>
        private const int SERIAL_NUMBER_SIZE = 10;
        private const int WARRANTY_ID_SIZE = 24;
        private const int WARRANTY_ID_SEGMENT_SIZE = 6;
        private const int WARRANTY_ID_DASH_SIZE = 3;
        private const int WARRANTY_ID_VERSIOIN_SIZE = 2;
        /// <summary>
        /// Builds the text ID from the caller's fields. Returns "Error" when the inner encoder
        /// reports a nonzero status. A null or empty serial makes the inner encoder throw
        /// ArgumentException, which passes out of this method uncaught.
        /// </summary>
        public static string EncodeWarrantyID(WarrantyIDDecodedInformation warrantyIDInfo)
        {
            BaseDiagnosticPackage diagnosticPackage = new BaseDiagnosticPackage();
            CalendarDate warrantyStartDate,testDate;
            string warrantyIDString = String.Empty;
            byte checkSum = 0;
            // Date parts are narrowed to the struct field widths here; range checks happen later,
            // inside the encoder.
            warrantyStartDate.Year = (UInt16)warrantyIDInfo.WSDYear;
            warrantyStartDate.Month = (byte)warrantyIDInfo.WSDMonth;
            warrantyStartDate.Day = (byte)warrantyIDInfo.WSDDay;
            testDate.Year = (UInt16)warrantyIDInfo.TDYear;
            testDate.Month = (byte)warrantyIDInfo.TDMonth;
            testDate.Day = (byte)warrantyIDInfo.TDDay;
            CDXCmnData.GetInstance().LogOut.Normal(1, "CDX_EncodeWarrantyID Begin", 0.0);
            if (CDX_EncodeWarrantyID(
                    ref warrantyStartDate, (byte)warrantyIDInfo.Ver,
                    ref testDate, warrantyIDInfo.FailureCode,
                    ref warrantyIDInfo.SerialNumberString, ref warrantyIDString, ref checkSum) != 0)
            {

                warrantyIDString = "Error";
            }

            return warrantyIDString;

        }



        /// <summary>
        /// Parses a text ID into its fields. Any nonzero status from the inner decoder is not
        /// returned; the caller instead gets serial "0" and every numeric field set to 0.
        /// </summary>
        public static WarrantyIDDecodedInformation DecodeWarrantyID(string warrantyIDString)
        {
            int retValue = 0;
            DecodedWarrantyFields warrantyDecodeInfo = new DecodedWarrantyFields();
            // Both arrays must be allocated before decoding, because the decoder writes symbol
            // values into Bit5Array and the unpacked serial into MappedSerialNumber.
            PackedWarrantyFields warrantyIDEncoder  = new PackedWarrantyFields { MappedSerialNumber = new byte[SERIAL_NUMBER_SIZE], Bit5Array = new byte[WARRANTY_ID_SIZE] };
            WarrantyIDDecodedInformation warrantyIDDecodedInfo = new WarrantyIDDecodedInformation(SUCCESS.ToString(), 0, 0, 0, 0, 0, 0, 0, 0);
            retValue =  CDX_DecodeWarrantyID(warrantyIDString, ref warrantyDecodeInfo, ref warrantyIDEncoder);
            // Every failure case (bad symbols, checksum, dates, serial or version) lands here, so
            // the specific error code is lost.
            if (retValue != 0)
            {
                warrantyIDDecodedInfo.SerialNumberString = SUCCESS.ToString(); ;
                warrantyIDDecodedInfo.FailureCode = 0;
                warrantyIDDecodedInfo.WSDYear = 0;
                warrantyIDDecodedInfo.WSDMonth = 0;
                warrantyIDDecodedInfo.WSDDay = 0;
                warrantyIDDecodedInfo.TDYear = 0;
                warrantyIDDecodedInfo.TDMonth = 0;
                warrantyIDDecodedInfo.TDDay = 0;
                warrantyIDDecodedInfo.Ver = 0;
                warrantyIDDecodedInfo.Checksum = 0;
            }
            else
            {
                // Copies the decoded fields only after the whole decode succeeded; partially
                // filled fields from a failed decode are never exposed.
                warrantyIDDecodedInfo.SerialNumberString = warrantyDecodeInfo.SerialNumber;
                warrantyIDDecodedInfo.FailureCode = warrantyDecodeInfo.FailureCode;
                warrantyIDDecodedInfo.WSDYear = warrantyDecodeInfo.WarrantyStartDate.Year;
                warrantyIDDecodedInfo.WSDMonth = warrantyDecodeInfo.WarrantyStartDate.Month;
                warrantyIDDecodedInfo.WSDDay = warrantyDecodeInfo.WarrantyStartDate.Day;
                warrantyIDDecodedInfo.TDYear = warrantyDecodeInfo.TestDate.Year;
                warrantyIDDecodedInfo.TDMonth = warrantyDecodeInfo.TestDate.Month;
                warrantyIDDecodedInfo.TDDay = warrantyDecodeInfo.TestDate.Day;
                warrantyIDDecodedInfo.Ver = warrantyDecodeInfo.Version;
                warrantyIDDecodedInfo.Checksum = warrantyDecodeInfo.CheckSum;
            }

            return warrantyIDDecodedInfo;

        }

        /// <summary>
        /// Runs the full encoding pipeline: map the serial, pack both dates, store the failure
        /// code, compute the checksum over those fields, split them into 5-bit symbols, then lay
        /// out groups, dashes and version digits. Returns 0 when it finishes; a null or empty
        /// serial throws instead.
        /// </summary>
        private static int CDX_EncodeWarrantyID(ref CalendarDate warrantyStartDate, byte version, ref CalendarDate testDate,
                                              int failureCode, ref string serialNumber, ref string encodeResult, ref byte checkSum)
        {
            // The mapping loop reads indexes 0 to 9, so the serial needs at least ten characters;
            // anything after the tenth is ignored.
            if (string.IsNullOrEmpty(serialNumber))
            {
                throw new ArgumentException("Warranty SN is wrong", "original");
            }

            // Fresh zeroed arrays; Bit5Array[22] and [23] are never written by packing and are
            // never emitted.
            PackedWarrantyFields warrantyInfo = new PackedWarrantyFields { MappedSerialNumber = new byte[SERIAL_NUMBER_SIZE], Bit5Array = new byte[WARRANTY_ID_SIZE] }; // local buffer
            UInt16 year, day;
            CalendarDate inWarrantyDate;
            byte index;
            /* convert SN */
            for (index = 0; index < SERIAL_NUMBER_SIZE; index++)
            {
                // Digits use table slots 0-9 and upper-case letters slots 10-35; for example 'C'
                // maps through SNRandomMapTable[12].
                if ((serialNumber[index] >= '0') && (serialNumber[index] <= '9'))
                    warrantyInfo.MappedSerialNumber[index] = SNRandomMapTable[serialNumber[index] - '0'];
                else if ((serialNumber[index] >= 'A') && (serialNumber[index] <= 'Z'))
                    warrantyInfo.MappedSerialNumber[index] = SNRandomMapTable[(serialNumber[index] - 'A') + SERIAL_NUMBER_SIZE];
                else
                {
                    //invalid SN
                    for (index = 0; index < SERIAL_NUMBER_SIZE; index++)
                        warrantyInfo.MappedSerialNumber[index] = SNRandomMapTable[0];
                    // Any character outside 0-9 and A-Z, including lower case, fills all ten slots
                    // with SNRandomMapTable[0]. The inner loop leaves index at 10, and break ends
                    // the outer loop. Such an ID still encodes, and it decodes to "0000000000"
                    // because slot 0 is the first match found.
                    break;
                }
            }


            inWarrantyDate.Day = warrantyStartDate.Day;
            inWarrantyDate.Month = warrantyStartDate.Month;
            inWarrantyDate.Year = warrantyStartDate.Year;

            // The start date accepts years 2000 to 2064 inclusive; an out-of-range year or an
            // invalid month or day packs as 0, meaning no date.
            if (inWarrantyDate.Year <= 2064 && inWarrantyDate.Year >= 2000)
            {
                year = (UInt16)(inWarrantyDate.Year - 2000);
                day = CDX_GetDayOfYear(inWarrantyDate);
                if (day == ERROR_WRONG_YEAR || 
                    day == ERROR_WRONG_MONTH || 
                    day == ERROR_WRONG_DAY)
                {
                    year = 0;
                    day = 0;
                }
            }
            else
            {
                year = 0;
                day = 0;
            }

            // Year offset goes in bits 9-14 and day of year in bits 0-8. Example: 2023-03-15 gives
            // offset 23 and day 31+28+15 = 74, so 23*512 + 74 = 11850.
            warrantyInfo.WarrantyStartDays = (UInt16)(((year << 9) & 0x7E00) + (day & 0x01FF));

            inWarrantyDate.Day = testDate.Day;
            inWarrantyDate.Month = testDate.Month;
            inWarrantyDate.Year = testDate.Year;

            // The test date accepts years 2000 to 2063; the upper bound is exclusive here, unlike
            // the start date check.
            if (inWarrantyDate.Year < 2064 && inWarrantyDate.Year >= 2000)
            {
                year = (UInt16)(inWarrantyDate.Year - 2000);
                day = CDX_GetDayOfYear(inWarrantyDate);
                if (day == ERROR_WRONG_YEAR || 
                    day == ERROR_WRONG_MONTH || 
                    day == ERROR_WRONG_DAY)
                {
                    year = 0;
                    day = 0;
                }
            }
            else
            {
                year = 0;
                day = 0;
            }

            warrantyInfo.TestDays = (UInt16)(((year << 9) & 0x7E00) + (day & 0x01FF));

            // Since the year sits above the day bits, comparing the packed values compares the
            // dates in time order. A test date earlier than the start date, or either date
            // missing, clears both dates.
            if (warrantyInfo.TestDays < warrantyInfo.WarrantyStartDays ||
                warrantyInfo.WarrantyStartDays == 0 ||
                warrantyInfo.TestDays == 0)
            {
                warrantyInfo.TestDays = 0;
                warrantyInfo.WarrantyStartDays = 0;
            }

            /* set FC */
            warrantyInfo.FailureCode2 = (UInt16)failureCode;

            /* generate checksum */
            CDXCmnData.GetInstance().LogOut.Normal(3, "CDX_CalcCheckSum Begin", 0.0);
            // The checksum covers the serial, both dates and the failure code. It is computed
            // before packing because the packing step stores it in Bit5Array[20] and [21].
            warrantyInfo.Checksum = CDX_CalcCheckSum(ref warrantyInfo);
            checkSum = warrantyInfo.Checksum;

            //set version difference per diag tool
            warrantyInfo.VERHI = (byte)(version / SERIAL_NUMBER_SIZE);
            warrantyInfo.VERLO = (byte)(version % SERIAL_NUMBER_SIZE);

            /* convert bit 5 String */
            CDXCmnData.GetInstance().LogOut.Normal(4, "CDX_PackWarrantyIDData Begin", 0.0);
            CDX_PackWarrantyIDData(ref warrantyInfo);

            /* encode using Char16 */
            index = 0;
            // 28 slots: 27 visible characters plus a final '\0'.
            char[] result = new char[WARRANTY_ID_SIZE + WARRANTY_ID_DASH_SIZE + 1];
            // Covers positions 0 to 24. At positions 6, 13 and 20, index is incremented, so
            // Bit5Array[i - index] walks 0 to 21 without gaps; for example, i = 7 reads
            // Bit5Array[6]. Those three positions temporarily get Char16EncodingTable[0] and are
            // overwritten with dashes below.
            for (int i = 0; i < (WARRANTY_ID_SEGMENT_SIZE * 4) + 1; i++)
            {
                if (i % (WARRANTY_ID_SEGMENT_SIZE + 1) == (WARRANTY_ID_SEGMENT_SIZE))
                {
                    index++;
                    result[i] = '\0';
                }
                else
                {
                    result[i] = (char)warrantyInfo.Bit5Array[i - index];
                }
                result[i] = (char)Char16EncodingTable[result[i]];
            }

            // The version digits at positions 25 and 26 are written as literal digits, not as
            // table lookups. The decoder still accepts them because '0'-'9' are table symbols 0-9.
            result[WARRANTY_ID_VERSIOIN_SIZE + WARRANTY_ID_SIZE] = (char)(warrantyInfo.VERLO + '0');
            result[WARRANTY_ID_VERSIOIN_SIZE + WARRANTY_ID_SIZE - 1] = (char)(warrantyInfo.VERHI + '0');
            // Result layout: XXXXXX-XXXXXX-XXXXXX-XXXXVV, where V is a version digit.
            result[WARRANTY_ID_SEGMENT_SIZE] = '-';
            result[(WARRANTY_ID_SEGMENT_SIZE * 2) + 1] = '-';
            result[(WARRANTY_ID_SEGMENT_SIZE * 3) + 2] = '-';
            // This slot stays in the string built from the array; the decoder reads only the first
            // 27 characters, so it does not affect decoding.
            result[WARRANTY_ID_DASH_SIZE + WARRANTY_ID_SIZE] = '\0';
            encodeResult = new string(result);

            return 0;
        }

        /// <summary>
        /// Reverse pipeline: map symbols to 5-bit values, unpack the fields, verify the checksum,
        /// rebuild both dates and the serial, then validate the version. It returns the first error
        /// it meets, leaving later fields of warrantyInfo unset.
        /// </summary>
        private static int CDX_DecodeWarrantyID(string warrantyID, ref DecodedWarrantyFields warrantyInfo,
                                          ref PackedWarrantyFields warrantyIDEncoder)
        {
            byte checkSum;
            int i, j, index;
            UInt16 day, year;
            int result;
            CalendarDate startDate = new CalendarDate { Day = 0, Month = 0, Year = 0 };
            CalendarDate endDate = new CalendarDate { Day = 0, Month = 0, Year = 0 };

            index = 0;
            // Reads the first 27 characters, skipping dash positions. Characters not in the table
            // are dropped, and the index check below then rejects the code. Input shorter than 27
            // characters is rejected as a bad code.
            if (warrantyID == null || warrantyID.Length < (WARRANTY_ID_DASH_SIZE + WARRANTY_ID_SIZE))
            {
                return ERROR_BAD_WID;
            }
            for (i = 0; i < (WARRANTY_ID_DASH_SIZE + WARRANTY_ID_SIZE); i++)
            {
                if (i % (WARRANTY_ID_SEGMENT_SIZE + 1) != (WARRANTY_ID_SEGMENT_SIZE))
                {
                    for (j = 0; j < Char16EncodingTable.Length; j++)
                    {
                        if (warrantyID[i] == Char16EncodingTable[j])
                        {
                            warrantyIDEncoder.Bit5Array[index++] = (byte)j;
                            break;
                        }
                    }
                }
            }

            // The version digits at positions 25 and 26 also pass through the lookup and fill
            // Bit5Array[22] and [23]. A count of exactly 24 therefore means every non-dash
            // character was a table symbol. The dash positions themselves are never checked.
            if (index != WARRANTY_ID_SIZE)
            {
                return ERROR_BAD_WID;
            }

            // The checksum is recomputed from the unpacked fields and compared with the 8 checksum
            // bits stored in the code. Version digits are not part of the sum; only the switch
            // below validates them.
            CDX_UnpackWarrantyIDData(ref warrantyIDEncoder);
            checkSum = CDX_CalcCheckSum(ref warrantyIDEncoder);
            if (checkSum != warrantyIDEncoder.Checksum)
            {
                return ERROR_BAD_CHECK_SUM;
            }

            warrantyInfo.CheckSum = checkSum;

            day = (UInt16)(warrantyIDEncoder.WarrantyStartDays & 0x01FF);
            // Masking to six bits limits the offset to 0..63, so the start year comes out as 2000
            // to 2063.
            year = (UInt16)((warrantyIDEncoder.WarrantyStartDays >> 9) & 0x003F);
            if (year > 64)
            {
                year = 0;
            }
            else
            {
                year = (UInt16)(year + 2000);
            }

            // Day 0 yields an all-zero date with status 0, which matches the encoder's
            // cleared-date case; a nonzero status ends decoding.
            result = CDX_GetDate(year, day, ref startDate);
            if (result != 0)
            {
                return result;
            }
            day = (UInt16)(warrantyIDEncoder.TestDays & 0x01FF);
            year = (UInt16)((warrantyIDEncoder.TestDays >> 9) & 0x003F);
            // Unlike the start date, a test-year offset of 0 stays 0 rather than becoming 2000.
            // With a nonzero day, CDX_GetDate then returns ERROR_WRONG_YEAR; with day 0 it yields
            // the empty date.
            if (year == 0)
            {
                year = 0;
            }
            else
            {
                year = (UInt16)(year + 2000);
            }

            result = CDX_GetDate(year, day, ref endDate);
            if (result != 0)
            {
                return result;
            }

            warrantyInfo.WarrantyStartDate = startDate;
            warrantyInfo.TestDate = endDate;
            warrantyInfo.FailureCode = warrantyIDEncoder.FailureCode2;

            // Inverts the serial mapping by searching the table: a match at position j below 10
            // becomes digit j, and otherwise letter j - 10; the first match wins.
            char[] serialNumber = new char[SERIAL_NUMBER_SIZE];
            for (i = 0; i < SERIAL_NUMBER_SIZE; i++)
            {
                for (j = 0; j < SNRandomMapTable.Length; j++)
                {
                    if (warrantyIDEncoder.MappedSerialNumber[i] == SNRandomMapTable[j])
                    {
                        if (j < SERIAL_NUMBER_SIZE)
                        {
                            serialNumber[i] = (char)(j + '0');
                            break;
                        }
                        else
                        {
                            serialNumber[i] = (char)(j - SERIAL_NUMBER_SIZE + 'A');
                            break;
                        }
                    }
                }
                // The inner loop ran to the end without a match, so this 6-bit value has no serial
                // character.
                if (j >= SNRandomMapTable.Length)
                {
                    return ERROR_BAD_SN;
                }
            }
            warrantyInfo.SerialNumber = new string(serialNumber);
            // Parses positions 25 and 26 as decimal digits, for example "13" gives 13. A letter
            // there gives a value outside the accepted set: "1A" gives 10 + 17 = 27, which the
            // switch rejects.
            warrantyInfo.Version = (UInt16)((warrantyID[WARRANTY_ID_SEGMENT_SIZE * 4 + 1] - '0') * 10 + (warrantyID[WARRANTY_ID_SEGMENT_SIZE * 4 + 2] - '0'));
            switch(warrantyInfo.Version)
            {
                case LATEST_WARRANTY_ID_VERSION:
                case WINDOWS_WARRANTY_ID_VERSION:
                case HP_SUPPORT_ASSISTANCE:
                case HP_PC_DISPLAYS_DOCKS_DIAG_WIN:
                case HP_CHROME_OS_DIAGS:
                case HP_DEVICE_CHECK:
                    break;
                default:
                    return ERROR_BAD_WARRANTY_VERSION;
            }
            return 0;
        }

        /// <summary>
        /// Splits the fields into 22 five-bit symbols: serial characters 5-9 go to [0]-[5], the
        /// start date to [6]-[8], the test date to [9]-[11], serial characters 0-4 to [12]-[17],
        /// and the failure code and checksum to [18]-[21]. Within each run, higher-order bits come
        /// first.
        /// </summary>
        private static void CDX_PackWarrantyIDData(ref PackedWarrantyFields warrantyIDEncoder)
        {
            warrantyIDEncoder.Bit5Array[21] = (byte)(warrantyIDEncoder.Checksum & 0x1F);

            // Symbol 20 is shared: failure-code bits 0-1 occupy its bits 3-4 and checksum bits 5-7
            // occupy its bits 0-2.
            warrantyIDEncoder.Bit5Array[20] = (byte)(((warrantyIDEncoder.FailureCode2 & 0x03) << 3) + ((warrantyIDEncoder.Checksum >> 5) & 0x7));
            warrantyIDEncoder.Bit5Array[19] = (byte)((warrantyIDEncoder.FailureCode2 >> 2) & 0x1F);
            warrantyIDEncoder.Bit5Array[18] = (byte)((warrantyIDEncoder.FailureCode2 >> 7) & 0x1F);

            // Five 6-bit serial values make 30 bits, cut into six 5-bit symbols; serial[0]
            // supplies the top bits at [12]. The index written as WINDOWS_WARRANTY_ID_VERSION is
            // 13 here.
            warrantyIDEncoder.Bit5Array[17] = (byte)(warrantyIDEncoder.MappedSerialNumber[4] & 0x1F);
            warrantyIDEncoder.Bit5Array[16] = (byte)(((warrantyIDEncoder.MappedSerialNumber[3] & 0x0F) << 1) + ((warrantyIDEncoder.MappedSerialNumber[4] >> 5) & 0x1));
            warrantyIDEncoder.Bit5Array[15] = (byte)(((warrantyIDEncoder.MappedSerialNumber[2] & 0x07) << 2) + ((warrantyIDEncoder.MappedSerialNumber[3] >> 4) & 0x3));
            warrantyIDEncoder.Bit5Array[14] = (byte)(((warrantyIDEncoder.MappedSerialNumber[1] & 0x03) << 3) + ((warrantyIDEncoder.MappedSerialNumber[2] >> 3) & 0x7));
            warrantyIDEncoder.Bit5Array[WINDOWS_WARRANTY_ID_VERSION] = (byte)(((warrantyIDEncoder.MappedSerialNumber[0] & 0x01) << 4) + ((warrantyIDEncoder.MappedSerialNumber[1] >> 2) & 0x0F));
            warrantyIDEncoder.Bit5Array[12] = (byte)((warrantyIDEncoder.MappedSerialNumber[0] >> 1) & 0x1F);

            // Each 15-bit date becomes three symbols. Example: 11850 (2023-03-15) gives 11, 18 and
            // 10 at [6], [7] and [8], written as "BJA".
            warrantyIDEncoder.Bit5Array[11] = (byte)(warrantyIDEncoder.TestDays & 0x1F);
            warrantyIDEncoder.Bit5Array[10] = (byte)((warrantyIDEncoder.TestDays >> 5) & 0x1F);
            warrantyIDEncoder.Bit5Array[9] = (byte)((warrantyIDEncoder.TestDays >> 10) & 0x1F);
            warrantyIDEncoder.Bit5Array[8] = (byte)(warrantyIDEncoder.WarrantyStartDays & 0x1F);
            warrantyIDEncoder.Bit5Array[7] = (byte)((warrantyIDEncoder.WarrantyStartDays >> 5) & 0x1F);
            warrantyIDEncoder.Bit5Array[6] = (byte)((warrantyIDEncoder.WarrantyStartDays >> 10) & 0x1F);

            warrantyIDEncoder.Bit5Array[5] = (byte)(warrantyIDEncoder.MappedSerialNumber[9] & 0x1F);
            warrantyIDEncoder.Bit5Array[4] = (byte)(((warrantyIDEncoder.MappedSerialNumber[8] & 0x0F) << 1) + ((warrantyIDEncoder.MappedSerialNumber[9] >> 5) & 0x1));
            warrantyIDEncoder.Bit5Array[3] = (byte)(((warrantyIDEncoder.MappedSerialNumber[7] & 0x07) << 2) + ((warrantyIDEncoder.MappedSerialNumber[8] >> 4) & 0x3));
            warrantyIDEncoder.Bit5Array[2] = (byte)(((warrantyIDEncoder.MappedSerialNumber[6] & 0x03) << 3) + ((warrantyIDEncoder.MappedSerialNumber[7] >> 3) & 0x7));
            warrantyIDEncoder.Bit5Array[1] = (byte)(((warrantyIDEncoder.MappedSerialNumber[5] & 0x01) << 4) + ((warrantyIDEncoder.MappedSerialNumber[6] >> 2) & 0x0F));
            warrantyIDEncoder.Bit5Array[0] = (byte)((warrantyIDEncoder.MappedSerialNumber[5] >> 1) & 0x1F);
        }

        /// <summary>
        /// Exact inverse of the packing step. It relies on each Bit5Array entry being 0..31, which
        /// the table lookup in the decoder guarantees, so the shifts and masks reassemble the
        /// original bits.
        /// </summary>
        private static void CDX_UnpackWarrantyIDData(ref PackedWarrantyFields warrantyIDEncoder)
        {
            warrantyIDEncoder.Checksum = (byte)(((warrantyIDEncoder.Bit5Array[20] & 0x07) << 5) + (warrantyIDEncoder.Bit5Array[21]));

            warrantyIDEncoder.FailureCode2 = (UInt16)((warrantyIDEncoder.Bit5Array[18] << 7) + (warrantyIDEncoder.Bit5Array[19] << 2) + ((warrantyIDEncoder.Bit5Array[20] & 0x18) >> 3));

            warrantyIDEncoder.MappedSerialNumber[4] = (byte)(((warrantyIDEncoder.Bit5Array[16] & 0x1) << 5) + (warrantyIDEncoder.Bit5Array[17]));
            warrantyIDEncoder.MappedSerialNumber[3] = (byte)(((warrantyIDEncoder.Bit5Array[15] & 0x3) << 4) + ((warrantyIDEncoder.Bit5Array[16] & 0x1E) >> 1));
            warrantyIDEncoder.MappedSerialNumber[2] = (byte)(((warrantyIDEncoder.Bit5Array[14] & 0x7) << 3) + ((warrantyIDEncoder.Bit5Array[15] & 0x1C) >> 2));
            warrantyIDEncoder.MappedSerialNumber[1] = (byte)(((warrantyIDEncoder.Bit5Array[WINDOWS_WARRANTY_ID_VERSION] & 0xF) << 2) + ((warrantyIDEncoder.Bit5Array[14] & 0x18) >> 3));
            warrantyIDEncoder.MappedSerialNumber[0] = (byte)(((warrantyIDEncoder.Bit5Array[12] & 0x1F) << 1) + ((warrantyIDEncoder.Bit5Array[WINDOWS_WARRANTY_ID_VERSION] & 0x10) >> 4));

            // The shift written as SERIAL_NUMBER_SIZE is 10, putting symbol 9 in bits 10-14 of the
            // 15-bit date.
            warrantyIDEncoder.TestDays = (UInt16)((warrantyIDEncoder.Bit5Array[9] << SERIAL_NUMBER_SIZE) + (warrantyIDEncoder.Bit5Array[10] << 5) + (warrantyIDEncoder.Bit5Array[11]));

            warrantyIDEncoder.WarrantyStartDays = (UInt16)((warrantyIDEncoder.Bit5Array[6] << SERIAL_NUMBER_SIZE) + (warrantyIDEncoder.Bit5Array[7] << 5) + (warrantyIDEncoder.Bit5Array[8]));

            warrantyIDEncoder.MappedSerialNumber[9] = (byte)(((warrantyIDEncoder.Bit5Array[4] & 0x1) << 5) + (warrantyIDEncoder.Bit5Array[5]));
            warrantyIDEncoder.MappedSerialNumber[8] = (byte)(((warrantyIDEncoder.Bit5Array[3] & 0x3) << 4) + ((warrantyIDEncoder.Bit5Array[4] & 0x1E) >> 1));
            warrantyIDEncoder.MappedSerialNumber[7] = (byte)(((warrantyIDEncoder.Bit5Array[2] & 0x7) << 3) + ((warrantyIDEncoder.Bit5Array[3] & 0x1C) >> 2));
            warrantyIDEncoder.MappedSerialNumber[6] = (byte)(((warrantyIDEncoder.Bit5Array[1] & 0xF) << 2) + ((warrantyIDEncoder.Bit5Array[2] & 0x18) >> 3));
            warrantyIDEncoder.MappedSerialNumber[5] = (byte)(((warrantyIDEncoder.Bit5Array[0] & 0x1F) << 1) + ((warrantyIDEncoder.Bit5Array[1] & 0x10) >> 4));
        }

        /// <summary>
        /// Packs the failure code, the serial and both dates into 13 bytes and folds them with XOR,
        /// starting from 0x66. The array has 14 slots, but the loop reads only indices 0 to 12. The
        /// encoder and decoder both call this on the same packed fields, so a change to any covered
        /// bit changes the result.
        /// </summary>
        private static byte CDX_CalcCheckSum(ref PackedWarrantyFields warrantyIDEncoder)
        {
            byte[] buffer = new byte[WINDOWS_WARRANTY_ID_VERSION + 1];
            byte checkSum;

            buffer[12] = (byte)(((warrantyIDEncoder.MappedSerialNumber[5] & 0x3F) << 2) + ((warrantyIDEncoder.MappedSerialNumber[6] >> 4) & 0x3));
            buffer[11] = (byte)(((warrantyIDEncoder.MappedSerialNumber[6] & 0xF) << 4) + ((warrantyIDEncoder.MappedSerialNumber[7] >> 2) & 0xF));
            buffer[SERIAL_NUMBER_SIZE] = (byte)(((warrantyIDEncoder.MappedSerialNumber[7] & 0x3) << 6) + ((warrantyIDEncoder.MappedSerialNumber[8] & 0x3F)));

            // The shift written as WINDOWS_WARRANTY_ID_VERSION is 13, taking start-date bits 13-14
            // into the low bits of this byte.
            buffer[9] = (byte)(((warrantyIDEncoder.MappedSerialNumber[9] & 0x3F) << 2) + (warrantyIDEncoder.WarrantyStartDays >> WINDOWS_WARRANTY_ID_VERSION & 0x3));
            buffer[8] = (byte)((warrantyIDEncoder.WarrantyStartDays >> 5) & 0xFF);
            buffer[7] = (byte)(((warrantyIDEncoder.WarrantyStartDays & 0x1F) << 3) + (warrantyIDEncoder.TestDays >> 12 & 0x7));
            buffer[6] = (byte)((warrantyIDEncoder.TestDays >> 4) & 0xFF);
            buffer[5] = (byte)(((warrantyIDEncoder.TestDays & 0xF) << 4) + ((warrantyIDEncoder.MappedSerialNumber[0] >> 2) & 0xF));

            buffer[4] = (byte)(((warrantyIDEncoder.MappedSerialNumber[0] & 0x3) << 6) + (warrantyIDEncoder.MappedSerialNumber[1] & 0x3F));
            buffer[3] = (byte)(((warrantyIDEncoder.MappedSerialNumber[2] & 0x3F) << 2) + ((warrantyIDEncoder.MappedSerialNumber[3] >> 4) & 0x3));
            buffer[2] = (byte)(((warrantyIDEncoder.MappedSerialNumber[3] & 0xF) << 4) + ((warrantyIDEncoder.MappedSerialNumber[4] >> 2) & 0xF));
            buffer[1] = (byte)(((warrantyIDEncoder.MappedSerialNumber[4] & 0x3) << 6) + ((warrantyIDEncoder.FailureCode2 >> 6) & 0x3F));
            // Failure-code bits 0-5 fill the top six bits of byte 0; bits 6-11 went into byte 1
            // above.
            buffer[0] = (byte)((warrantyIDEncoder.FailureCode2 << 2) & 0xFF);

            checkSum = 0x66;
            for (int i = 0; i < WINDOWS_WARRANTY_ID_VERSION; i++)
            {
                checkSum = (byte)(checkSum ^ buffer[i]);
            }

            return checkSum;

        }

        /// <summary>
        /// Returns the 1-based day of the year, or one of the three error codes for a year outside
        /// 2000-2064, a month outside 1-12, or a day beyond that month's length. It uses the
        /// Gregorian leap rule, so 2000 counts as a leap year. Example: 2024-02-29 gives 31 + 29 =
        /// 60.
        /// </summary>
        private static UInt16 CDX_GetDayOfYear(CalendarDate warrantyDate){
            UInt16 result;
            byte leap;
            UInt16 day = 0;
            CDXCmnData.GetInstance().LogOut.Normal(2, "CDX_GetDayOfYear Begin", 0.0);

            if ((warrantyDate.Year < 2000) || (warrantyDate.Year > 2064))
            {
                result = ERROR_WRONG_YEAR;
            }
            else
            {
                if ((warrantyDate.Year % 4) == 0)
                {
                    if ((warrantyDate.Year % 100) == 0)
                    {
                        leap = (byte)((warrantyDate.Year % 400 == 0) ? 1 : 0);
                    }
                    else
                    {
                        leap = 1;
                    }
                }
                else
                {
                    leap = 0;
                }

                if (warrantyDate.Month < 1 || warrantyDate.Month > 12)
	            {
                    result = ERROR_WRONG_MONTH;
	            }
                else if(warrantyDate.Day < 1 || warrantyDate.Day > (int)MonthDayMappingTable[leap, warrantyDate.Month-1])
	            {
                    result = ERROR_WRONG_DAY;
	            }
                else
                {
                    for(int i=0; i<(int)warrantyDate.Month-1; i++){
                        day += MonthDayMappingTable[leap,i];
                    }
                    day += warrantyDate.Day;
                    result = day;
                }
            }
            return result;
        }

        /// <summary>
        /// Converts a year and day of year back to a calendar date, returning 0 on success. Day 0
        /// is checked before the year, so an empty date with year 0 is accepted and gives all
        /// zeros. A day beyond 365, or 366 in a leap year, gives ERROR_WRONG_DAY.
        /// </summary>
        private static UInt16 CDX_GetDate(UInt16 year, UInt16 dayOfYear, ref CalendarDate inWarrantyDate) 
        {
            UInt16 result = 0;
            byte leap = 0;
            byte month = 0;

            
            if ((year % 4) == 0)
            {
                if ((year % 100) == 0)
                {
                    leap = (byte)((year % 400 == 0) ? 1 : 0);
                }
                else
                {
                    leap = 1;
                }
            }
            else
            {
                leap = 0;
            }

            if (dayOfYear == 0)
            {
                inWarrantyDate.Day = 0;
                inWarrantyDate.Month = 0;
                inWarrantyDate.Year = 0;
                result = 0;
            }else if (year < 2000 || year > 2064)
            {
                result = ERROR_WRONG_YEAR;
            }
            else
            {
                if (dayOfYear < 0)
                {
                    result = ERROR_WRONG_DAY;
                }
                else if (leap == 1)
                {
                    if (dayOfYear > 366)
                    {
                        result = ERROR_WRONG_DAY;
                    }
                }
                else if (dayOfYear > 365)
                {
                    result = ERROR_WRONG_DAY;
                }

                //If everything ok will go into conditon
                if (result == 0)
                {
                    // Subtracts whole months until the remainder fits the current month. Example:
                    // 2023 day 74 becomes 43 after January and 15 after February, stopping at
                    // March 15. In 2024, day 60 stops at February 29.
                    for (int i = 0; i < 12; i++)
                     {
                         if (dayOfYear <= MonthDayMappingTable[leap, i])
                         	break;
                         dayOfYear -= MonthDayMappingTable[leap, i];
                         month++;
                     }
                     inWarrantyDate.Day = (byte)dayOfYear;
                     inWarrantyDate.Month = (byte)(month + 1);
                     inWarrantyDate.Year = year;
                }
            }

            return result;
        }

    }
}
