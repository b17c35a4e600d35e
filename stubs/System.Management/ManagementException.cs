// Stands in for Windows WMI (System.Management): errors, status codes and the DMTF date format.
using System.Globalization;

namespace System.Management
{
    public enum ManagementStatus
    {
        NoError = 0,
        Failed = unchecked((int)0x80041001),
        NotFound = unchecked((int)0x80041002),
        AccessDenied = unchecked((int)0x80041003),
        InvalidParameter = unchecked((int)0x80041008),
        NotSupported = unchecked((int)0x8004100C),
        InvalidNamespace = unchecked((int)0x8004100E),
        InvalidClass = unchecked((int)0x80041010),
        InvalidQuery = unchecked((int)0x80041017),
        CallCanceled = unchecked((int)0x80041032),
        InvalidMethod = unchecked((int)0x8004102E),
    }

    public class ManagementException : SystemException
    {
        internal ManagementException(ManagementStatus errorCode) : base(TextOf(errorCode))
        {
            ErrorCode = errorCode;
        }

        public ManagementStatus ErrorCode { get; }

        private static string TextOf(ManagementStatus status)
        {
            switch (status)
            {
                case ManagementStatus.NotFound: return "Not found ";
                case ManagementStatus.AccessDenied: return "Access denied ";
                case ManagementStatus.InvalidParameter: return "Invalid parameter ";
                case ManagementStatus.NotSupported: return "Not supported ";
                case ManagementStatus.InvalidNamespace: return "Invalid namespace ";
                case ManagementStatus.InvalidClass: return "Invalid class ";
                case ManagementStatus.InvalidQuery: return "Invalid query ";
                case ManagementStatus.CallCanceled: return "Call cancelled ";
                case ManagementStatus.InvalidMethod: return "Invalid method ";
                default: return "Generic failure ";
            }
        }
    }

    public static class ManagementDateTimeConverter
    {
        // DMTF: yyyymmddHHMMSS.mmmmmmsUUU, UUU being the UTC offset in minutes.
        public static DateTime ToDateTime(string dmtfDate)
        {
            if (dmtfDate == null || dmtfDate.Length != 25)
            {
                throw new ArgumentOutOfRangeException(nameof(dmtfDate));
            }
            DateTime local = DateTime.ParseExact(dmtfDate.Substring(0, 21), "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture);
            int offset = int.Parse(dmtfDate.Substring(22, 3), CultureInfo.InvariantCulture) * (dmtfDate[21] == '-' ? -1 : 1);
            DateTime utc = DateTime.SpecifyKind(local.AddMinutes(-offset), DateTimeKind.Utc);
            return utc.ToLocalTime();
        }

        public static string ToDmtfDateTime(DateTime date)
        {
            DateTime local = date.Kind == DateTimeKind.Utc ? date.ToLocalTime() : date;
            int offset = (int)TimeZoneInfo.Local.GetUtcOffset(local).TotalMinutes;
            return local.ToString("yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture)
                + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("000", CultureInfo.InvariantCulture);
        }
    }
}
