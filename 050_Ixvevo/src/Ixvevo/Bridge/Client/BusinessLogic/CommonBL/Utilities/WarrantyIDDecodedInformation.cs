/*
 * Carries a serial number string, a failure code, two year-month-day dates, a version and a
 * checksum as one value type. Being a struct, it is copied on assignment, and its default value
 * has a null SerialNumberString and every number zero.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    public struct WarrantyIDDecodedInformation
    {
        public string SerialNumberString;
        public int FailureCode;
        public int WSDYear;
        public int WSDMonth;
        public int WSDDay;
        public int TDYear;
        public int TDMonth;
        public int TDDay;
        public int Ver;
        public int Checksum;

        public WarrantyIDDecodedInformation(
                                    string serialNumberString,
                                    int failureCode,
                                    int wSDYear,
                                    int wSDMonth,
                                    int wSDDay,
                                    int tDYear,
                                    int tDMonth,
                                    int tDDay,
                                    int ver)
        {
            this.SerialNumberString = serialNumberString;
            this.FailureCode = failureCode;
            this.WSDYear = wSDYear;
            this.WSDMonth = wSDMonth;
            this.WSDDay = wSDDay;
            this.TDYear = tDYear;
            this.TDMonth = tDMonth;
            this.TDDay = tDDay;
            this.Ver = ver;
            // Checksum is not a constructor parameter; it starts at 0 and has to be set on the
            // field afterwards.
            this.Checksum = 0;
        }
    }
}
