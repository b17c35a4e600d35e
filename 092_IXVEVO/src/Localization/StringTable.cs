/*
 * Supplies the command names, statuses, messages and property names that the NIC code compares and
 * logs, as string accessors over one byte table. The static constructor rewrites the table in
 * place by XORing each byte with its own index and with 170. This runs once, before any accessor
 * reads the table. Each accessor names a fixed cache slot, offset and length: on the first call
 * GetString decodes that slice as UTF-8 and stores it, and later calls return the cached string.
 * Slots 0 through 35 are each used by one accessor, matching the 36-entry cache.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Localization
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        /// <summary>
        /// Holds the table in encoded form until the static constructor rewrites it; every offset
        /// below refers to the rewritten bytes.
        /// </summary>
        internal static byte[] encodedBytes;

        /// <summary>
        /// One slot per accessor; a null slot means not yet decoded, so the ?? in each accessor
        /// decodes only on first use.
        /// </summary>
        internal static String[] cache = new String[36];

        static StringTable()
        {
            encodedBytes = new byte[]{
217,222,203,202,203,220,223,242,193,204,206,213,207,201,209,192,249,212,200,192,253,211,217,220,192,252,198,212,196,
192,198,220,254,238,205,241,237,227,249,233,235,237,231,194,233,233,234,224,249,239,241,246,240,236,216,252,230,242,
223,231,243,229,227,231,131,159,141,161,139,142,128,153,138,176,148,128,146,146,151,162,159,143,187,149,159,140,143,
175,151,148,153,130,130,133,141,163,171,167,189,172,137,170,184,137,167,181,169,162,163,142,170,182,174,186,182,186,
187,150,152,141,179,167,184,131,179,176,189,166,94,89,81,127,79,67,89,72,101,70,84,101,67,81,77,70,95,114,86,
74,74,94,82,94,87,122,116,97,87,67,92,101,120,100,120,108,124,123,117,68,118,102,109,71,116,104,105,87,127,124,113,
106,106,109,101,79,119,103,101,99,120,83,117,97,11,42,27,45,7,12,24,4,13,13,1,19,31,52,1,11,30,53,23,13,
23,25,21,30,19,7,25,30,24,48,17,1,14,46,62,32,45,42,28,63,45,51,37,51,50,46,33,54,9,62,44,29,59,41,53,
62,55,3,34,62,38,50,38,33,211,205,201,192,194,240,207,194,204,215,201,207,211,194,215,206,211,203,254,216,215,211,217,
217,156,147,230,208,218,194,209,149,254,228,168,250,235,251,172,227,237,247,160,232,232,228,232,240,254,254,252,183,208,240,
232,244,244,234,214,240,255,251,241,241,196,203,184,155,129,159,137,159,150,154,192,148,136,140,138,138,141,149,214,183,145,
145,153,175,135,157,158,152,152,144,212,177,175,189,161,170,171,239,183,253,191,139,144,239,144,174,183,172,181,181,246,145,
137,241,152,184,164,186,179,180,165,249,154,156,105,5,102,96,109,102,88,72,79,127,104,113,122,100,96,125,102,119,87,
94,77,99,116,109,100,119,124,126,113,25,120,122,77,69,65,74,74,106,122,100,97,102,84,120,118,98,74,76,89,76,
117,112,87,113,120,120,106,113,100,121,102,118,122,112,91,15,13,17,30,29,9,30,17,45,41,34,36,11,17,0,14,20,23,
13,22,49,53,62,37,26,2,20,18,21,24,0,47,63,39,38,58,39,59,36,48,38,36,54,47,53,33,41,63,40,43,23,
23,28,11,52,32,54,60,52,37,36,26,28,233,229,225,234,248,198,222,217,215,194,204,228,200,211,193,215,211,213,223,153,249,
218,200,249,215,197,217,210,211,231,198,218,250,238,250,253,231,234,255,165,171,163,173,161,200,206,199};

            // Position-dependent XOR: byte i becomes original ^ i ^ 170. The byte cast keeps only
            // the low eight bits, so the effective key is (i & 255) ^ 170 and the pattern repeats
            // every 256 bytes.
            for (int i = 0; i < encodedBytes.Length; i++) encodedBytes[i] = (byte)(encodedBytes[i] ^ i ^ 170);
        }

        /// <summary>
        /// Offset and length count bytes, not characters, so a slice boundary that falls inside a
        /// multi-byte UTF-8 character would decode to a replacement character.
        /// </summary>
        private static string GetString(int index, int offset, int length)
        {
            String value = System.Text.Encoding.UTF8.GetString(encodedBytes, offset, length);
            // Storing the value makes later calls skip decoding; two threads calling first would
            // both decode and store equal strings.
            cache[index] = value;
            return value;
        }

        /// <summary>
        /// Offsets are hexadecimal byte positions and the slices follow one another:
        /// DefaultActionStatus covers bytes 0–15, and CopyCommand starts at 0x10 = 16 with length
        /// 4, ending at byte 19.
        /// </summary>
        public static String DefaultActionStatus() { return cache[0] ?? GetString(0, 0, 16); }
        public static String CopyCommand() { return cache[1] ?? GetString(1, 0x10, 0x4); }
        public static String ClearCommand() { return cache[2] ?? GetString(2, 0x14, 0x5); }
        public static String OverwriteExcludingConnectionsCommand() { return cache[3] ?? GetString(3, 0x19, 0x1d); }
        public static String DataOverwriteCommand() { return cache[4] ?? GetString(4, 0x36, 0xd); }
        public static String HealthStatusCommand() { return cache[5] ?? GetString(5, 0x43, 0xc); }
        public static String GetClassRegistryValueCommand() { return cache[6] ?? GetString(6, 0x4f, 0x15); }
        public static String GetDeviceInstanceIDPathRegistryValueCommand() { return cache[7] ?? GetString(7, 0x64, 0x24); }
        public static String GetDeviceInstanceIDPathPropertyItemCommand() { return cache[8] ?? GetString(8, 0x88, 0x2f); }
        public static String ReturnDataAsDictionaryCommand() { return cache[9] ?? GetString(9, 0xb7, 0x16); }
        public static String SendNotificationCommand() { return cache[10] ?? GetString(10, 0xcd, 0x10); }
        public static String GetDevicePropertiesCommand() { return cache[11] ?? GetString(11, 0xdd, 0x13); }
        public static String SetDevicePropertyCommand() { return cache[12] ?? GetString(12, 0xf0, 0x11); }
        public static String FailureActionStatus() { return cache[13] ?? GetString(13, 0x101, 0xd); }
        public static String DefaultLogMessage() { return cache[14] ?? GetString(14, 0x10e, 0x4); }
        public static String ParseInputLogMessage() { return cache[15] ?? GetString(15, 0x112, 0x22); }
        public static String DefaultNotificationHeader() { return cache[16] ?? GetString(16, 0x134, 0x6); }
        public static String EmptyString() { return cache[17] ?? GetString(17, 0x13a, 0x0); }
        /// <summary>
        /// Starts at 0x13a = 314 and runs 0x19 = 25 bytes, so the next slice, UnknownComponentName,
        /// begins at 339 = 0x153.
        /// </summary>
        public static String InvalidArgumentsLogMessage() { return cache[18] ?? GetString(18, 0x13a, 0x19); }
        public static String UnknownComponentName() { return cache[19] ?? GetString(19, 0x153, 0x4); }
        public static String LogMessageFormat() { return cache[20] ?? GetString(20, 0x157, 0x12); }
        public static String LoggerName() { return cache[21] ?? GetString(21, 0x169, 0x20); }
        public static String LogFolderSuffix() { return cache[22] ?? GetString(22, 0x189, 0x18); }
        public static String DeviceTypePropertyName() { return cache[23] ?? GetString(23, 0x1a1, 0xd); }
        public static String DescriptionPropertyName() { return cache[24] ?? GetString(24, 0x1ae, 0xb); }
        public static String ServiceNameEthernet() { return cache[25] ?? GetString(25, 0x1b9, 0x6); }
        public static String ServiceNameWireless() { return cache[26] ?? GetString(26, 0x1bf, 0xa); }
        public static String NicTypeEthernet() { return cache[27] ?? GetString(27, 0x1c9, 0xc); }
        public static String NicTypeWireless() { return cache[28] ?? GetString(28, 0x1d5, 0x8); }
        public static String VirtualNameMarker() { return cache[29] ?? GetString(29, 0x1dd, 0x9); }
        public static String DeviceTypeWireless() { return cache[30] ?? GetString(30, 0x1e6, 0x5); }
        public static String DeviceTypeLan() { return cache[31] ?? GetString(31, 0x1eb, 0x8); }
        public static String NicTypeVirtual() { return cache[32] ?? GetString(32, 0x1f3, 0xb); }
        public static String NicTypeOther() { return cache[33] ?? GetString(33, 0x1fe, 0x3); }
        public static String NicTypeUnknown() { return cache[34] ?? GetString(34, 0x201, 0xa); }
        /// <summary>
        /// The last slice starts at 0x20b = 523 and runs 0x24 = 36 bytes, ending at byte 558, so
        /// the table must hold at least 559 bytes or GetString throws.
        /// </summary>
        public static String DebugTraceMessage() { return cache[35] ?? GetString(35, 0x20b, 0x24); }
    }
}
