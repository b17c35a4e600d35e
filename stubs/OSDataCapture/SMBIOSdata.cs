// Stand-in for the vendor library OSDataCapture: SMBIOS raw table access. The raw tables are
// read from the Linux firmware file when it can be read; the strings of a table are looked up
// in the first structure of the asked type.
using System.IO;
using System.Text;

namespace OSDataCapture
{
    public class SMBIOSdata
    {
        private const string DmiTablePath = "/sys/firmware/dmi/tables/DMI";
        private byte[] rawData;

        public bool GetRawData()
        {
            try
            {
                rawData = File.Exists(DmiTablePath) ? File.ReadAllBytes(DmiTablePath) : null;
            }
            catch (IOException) { rawData = null; }
            catch (System.UnauthorizedAccessException) { rawData = null; }
            return rawData != null && rawData.Length > 0;
        }

        /// <summary>Joins the strings of the first structure of the type, separated by spaces.</summary>
        public bool GetTableStrings(int tableType, ref string strings)
        {
            int offset = 0;
            while (rawData != null && offset + 4 <= rawData.Length)
            {
                int type = rawData[offset];
                int end = offset + rawData[offset + 1];
                var text = new StringBuilder();
                // The string set ends with two zero bytes.
                while (end + 1 < rawData.Length && !(rawData[end] == 0 && rawData[end + 1] == 0))
                {
                    text.Append(rawData[end] == 0 ? ' ' : (char)rawData[end]);
                    end++;
                }
                if (type == tableType)
                {
                    strings = text.ToString().Trim();
                    return true;
                }
                if (type == 127)
                {
                    break;
                }
                offset = end + 2;
            }
            return false;
        }
    }
}
