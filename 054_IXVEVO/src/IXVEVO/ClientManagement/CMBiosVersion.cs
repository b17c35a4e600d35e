/*
 * Parses one BIOS version line into a version number, a release date and a Bin tag, and compares
 * such versions. Equality (==, Equals, GetHashCode) looks only at the numeric parts of Ver, while
 * <, > and CompareTo look only at Date, so two values can be unequal yet CompareTo returns 0 for
 * them. Populate sets the fields, either when called directly or through the implicit conversion
 * from string.
 */
using IXVEVO.ClientManagement;
using System;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace IXVEVO.ClientManagement
{
    class CMBiosVersion : IClientManagementSetting, IComparable<CMBiosVersion>
    {
        public string PropertyName
        {
            get
            {
                return "System BIOS Version";
            }
        }
        public string Ver { get; private set;  } = string.Empty;
        public DateTime Date { get; private set; }
        public string DateAsString { get; private set; } = String.Empty;
        public string Bin { get; private set; } = string.Empty;

 
        private string rawValue = String.Empty;
        public CMBiosVersion(){}
        
        /// <summary>
        /// Empty or null input leaves every field at its default and still returns this object.
        /// </summary>
        public IClientManagementSetting Populate(string cmValue)
        {
            if (string.IsNullOrEmpty(cmValue))
            {
                return this;
            }

            rawValue = cmValue;
            Ver = Regex.Match(cmValue, @"(\d+(\.\d+){1,2})").Value.ToString();
            DateAsString = Regex.Match(cmValue, @"(\d+-\d+-\d+)").Value.ToString();
            // The year-month-day form with dashes is tried first, and the month/day/year form only
            // when it is absent. If neither appears, ParseExact receives an empty string and
            // throws FormatException.
            if (string.IsNullOrEmpty(DateAsString))
            {
                DateAsString = Regex.Match(cmValue, @"(\d+/\d+/\d+)").Value.ToString();
                Date = DateTime.ParseExact(DateAsString, "MM/dd/yyyy", CultureInfo.InvariantCulture);
            } else {
                Date = DateTime.ParseExact(DateAsString, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }

            // The lookbehind takes the word characters right after "Bin=", or an empty string if
            // there are none.
            Bin = Regex.Match(cmValue, @"(?<=Bin\=)\w+").Value.ToString();

            return this;
        }

        public static bool operator >(CMBiosVersion lh, CMBiosVersion rh)
        {
            DateTime val1 = lh.Date;
            DateTime val2 = rh.Date;
            return val1 > val2;
        }

        public static bool operator <(CMBiosVersion lh, CMBiosVersion rh)
        {
            return rh > lh;
        }

        /// <summary>
        /// Compares part by part as integers, so "01.10" equals "1.10", while different part counts
        /// such as "1.2" and "1.2.0" are unequal.
        /// </summary>
        public static bool operator ==(CMBiosVersion lh, CMBiosVersion rh)
        {
            var lhVer = lh.Ver.Split('.');
            var rhVer = rh.Ver.Split('.');
            if (lhVer.Count() != rhVer.Count())
            {
                return false;
            }
            
            for(int i = 0; i < lhVer.Count(); i ++)
            {
                var val1 = Convert.ToInt32(lhVer[i]);
                var val2 = Convert.ToInt32(rhVer[i]);
                if(val1 != val2)
                {
                    return false; 
                }
            }

            return true;
        }

        public static bool operator !=(CMBiosVersion lh, CMBiosVersion rh)
        {
            return !(lh == rh);
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as CMBiosVersion);
        }

        public bool Equals(CMBiosVersion? p)
        {
            if (ReferenceEquals(p, null))
                return false;

            return this == p;
        }

        public override int GetHashCode()
        {
            // Joins up to four parts and fills each missing part with "00", so "1.2" becomes
            // "120000" and hashes to 120000. Text that does not parse as Int32 falls back to the
            // base hash.
            var parts = Ver.Split('.');
            string converted = "";
            for(int i = 0; i < 4; i++)
            {
                if (i < parts.Count())
                {
                    converted += $"{parts[i],0:2}";
                }
                else
                {
                    converted += "00";
                }
            }
            
            int value = 0;
            if (Int32.TryParse(converted, out value))
            {
                return value;
            }

            return base.GetHashCode();
        }

        /// <summary>
        /// Lets raw text be assigned directly to a CMBiosVersion; null or empty text gives a blank
        /// instance.
        /// </summary>
        public static implicit operator CMBiosVersion(string cmValue)
        {
            CMBiosVersion cmBiosVersion = new CMBiosVersion();
            cmBiosVersion.Populate(cmValue);
            return cmBiosVersion;
        }

        /// <summary>
        /// Orders by Date only. A null other returns -1 because both lifted comparisons are false.
        /// </summary>
        public int CompareTo(CMBiosVersion? other)
        {
            if(Date > other?.Date)
                return 1;
            else if (Date == other?.Date)
                return 0;

            return -1;
        }

        public override string ToString()
        {
            return rawValue;
        }
    }
}
