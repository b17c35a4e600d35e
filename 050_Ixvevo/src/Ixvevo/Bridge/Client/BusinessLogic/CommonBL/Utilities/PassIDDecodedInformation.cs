using App.Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{


    /// <summary>
    /// Holds the fields decoded from a pass ID. The version is always kept as four segments, and
    /// the array is rebuilt each time DiagsVersion is set.
    /// </summary>
    public struct PassIDDecodedInformation
    {
        public int TestID;
        public int TestType;
        string diagVersion;

        string[] diagVersionArray;

        public string DiagsType;
        public int Year;
        public int Month;
        public int Day;

        public string Description;

        public PassIDDecodedInformation(int year, int month, int day, int testID, int testType, string diagsVersion, string diagsType)
        {
            this.TestID = testID;
            this.TestType = testType;
            this.diagVersion = diagsVersion;
            this.diagVersionArray = new string[4];
            this.DiagsType = diagsType;
            this.Year = year;
            this.Month = month;
            this.Day = day;
            this.Description = StringTable.LocalText058();

            // Split DiagsVersion into a string array
            SplitVersion();
        }

        void SplitVersion()
        {
            // An empty version is replaced before splitting so that the four-slot loop below still
            // has text to work on.
            if (this.diagVersion == string.Empty)
            {
                this.diagVersion = StringTable.LocalText091();
            }

            string[] verArray = this.diagVersion.Split('.');
            string verStr = string.Empty;

            // Copies at most four dot-separated parts. Extra parts are dropped and missing ones
            // are padded with a placeholder. For example, "1.2" fills slots 0 and 1 and pads slots
            // 2 and 3.
            for (int i = 0; i < 4; i++)
            {
                if (i < verArray.Length)
                {
                    this.diagVersionArray[i] = verArray[i];
                }
                else
                {
                    // No value defined, use a placeholder
                    this.diagVersionArray[i] = StringTable.LocalText065();
                }

                verStr += this.diagVersionArray[i];

                // A separator is placed only between the four segments, three in all, with none
                // after the last one.
                if (i < 3)
                {
                    verStr += StringTable.LocalText092();
                }
            }

            // The stored version is overwritten with the padded form, so DiagsVersion can differ
            // from the value that was assigned.
            if (verStr != string.Empty)
            {
                // Assign standard version value
                this.diagVersion = verStr;

                CDXCmnData.GetInstance().LogOut.Dbg2(55999, StringTable.LocalText093() +
                    this.diagVersion.ToString(), 0d);
            }


        }

        public string DiagsVersion
        {
            get { return this.diagVersion; }
            set
            {
                this.diagVersion = value;
                // A fresh array is needed because SplitVersion writes into the existing one by
                // index and does not allocate it.
                this.diagVersionArray = new string[4];
                SplitVersion();
            }
        }
        public string[] DiagsVersionArray
        {
            get { return this.diagVersionArray; }
        }



    }

}
