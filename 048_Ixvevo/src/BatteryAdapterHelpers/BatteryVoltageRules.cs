/*
 * Flags batteries whose cell voltage readings fall into low-voltage or deep-discharge bands, based
 * on the battery's manufacturer and production year. ApplyVoltageRules first turns the
 * Manufacturer string into a manufacturer code with ParseManufacturerCode, then pulls a date out
 * of SerialNumber with TryParseSerialDate. If either step fails, it returns without touching data.
 * Two manufacturers get a wider low-voltage band for older batteries, and then one set of default
 * bands runs for every recognised battery. Results are written only by setting LowVoltageDisable
 * and DeepDischarge to true on the ref BatteryData, so flags that are already true stay true.
 */
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL;
using Resources;

namespace BatteryAdapterHelpers
{
    internal partial class BatteryVoltageRules
    {
        /// <summary>
        /// Manufacturer codes returned as ints by ParseManufacturerCode; ENUM_BATT_UNKNOWN is the
        /// value that makes ApplyVoltageRules stop early.
        /// </summary>
        private enum BatteryMfg
        {
            ENUM_BATT_LGCHEM = 1,
            ENUM_BATT_PANASONIC = 2,
            ENUM_BATT_MMC_SANYO = 3,
            ENUM_BATT_SONY = 4,
            ENUM_BATT_TOSHIBA = 5,
            ENUM_BATT_MARCOTEC_HP_TPN_W126 = 7,
            ENUM_BATT_AVC_1LP3P27_SUNWODA_SDI = 8,
            ENUM_BATT_SUNWODA_CELXPERT_ADES_SANYO = 9,
            ENUM_BATT_SCUDB = 10,
            ENUM_BATT_OFARACE = 11,
            ENUM_BATT_SUNWODA_CELXPERT_ADES_SANYO_2 = 12,
            ENUM_BATT_UNKNOWN = 13
        }

        //battery cell health monitoring

        public static void ApplyVoltageRules(ref BatteryData data, ref BatteryInfo bi)
        {
            // Kept as int because ParseManufacturerCode returns int, so each comparison below
            // casts the enum.
            int battMfg;
            // These stay zero unless TryParseSerialDate succeeds; of the three, only the year is
            // consulted by the rules below.
            uint battYearOfMfg = 0;
            uint battWeekOfMfg = 0;
            uint battDayOfMfg = 0;

            //initialize for health monitoring
            battMfg = ParseManufacturerCode(data.Manufacturer);

            // Unrecognised manufacturer strings skip every rule, including the default limits at
            // the end.
            if (battMfg == (int)BatteryMfg.ENUM_BATT_UNKNOWN)
            {
                return;
            }
            // A serial number without a usable date also skips all rules, since the year checks
            // depend on it.
            if ( !TryParseSerialDate( data.SerialNumber, ref battYearOfMfg, ref battWeekOfMfg, ref battDayOfMfg ) )
            {
                return;
            }

            // Panasonic batteries made before 2018 use 2000 as the boundary between the
            // low-voltage and deep-discharge bands, instead of the default 1500.
            if (battMfg == (int)BatteryMfg.ENUM_BATT_PANASONIC)
            {
                if (battYearOfMfg < 2018)
                {
                    // A cell reading of 0 is excluded from every check, so it never sets a flag in
                    // any band.
                    if (bi.CellVoltage1 > 0 && bi.CellVoltage1 < 2000)
                    {
                        data.LowVoltageDisable = true;
                    }
                    if (bi.CellVoltage2 > 0 && bi.CellVoltage2 < 2000)
                    {
                        data.LowVoltageDisable = true;
                    }
                    if (bi.CellVoltage3 > 0 && bi.CellVoltage3 < 2000)
                    {
                        data.LowVoltageDisable = true;
                    }
                    if (bi.CellVoltage4 > 0 && bi.CellVoltage4 < 2000)
                    {
                        data.LowVoltageDisable = true;
                    }

                    // Readings from 2000 up to 2999 mark deep discharge; readings of 3000 and
                    // above set nothing.
                    if (bi.CellVoltage1 >= 2000 && bi.CellVoltage1 < 3000)
                    {
                        data.DeepDischarge = true;
                    }
                    if (bi.CellVoltage2 >= 2000 && bi.CellVoltage2 < 3000)
                    {
                        data.DeepDischarge = true;
                    }
                    if (bi.CellVoltage3 >= 2000 && bi.CellVoltage3 < 3000)
                    {
                        data.DeepDischarge = true;
                    }
                    if (bi.CellVoltage4 >= 2000 && bi.CellVoltage4 < 3000)
                    {
                        data.DeepDischarge = true;
                    }
                }
            }
            else if (battMfg == (int)BatteryMfg.ENUM_BATT_LGCHEM)
            {
                // LG Chem batteries made before 2015 get the same 2000 and 3000 bands as old
                // Panasonic ones.
                if (battYearOfMfg < 2015)
                {
                    if (bi.CellVoltage1 > 0 && bi.CellVoltage1 < 2000)
                    {
                        data.LowVoltageDisable = true;
                    }
                    if (bi.CellVoltage2 > 0 && bi.CellVoltage2 < 2000)
                    {
                        data.LowVoltageDisable = true;
                    }
                    if (bi.CellVoltage3 > 0 && bi.CellVoltage3 < 2000)
                    {
                        data.LowVoltageDisable = true;
                    }
                    if (bi.CellVoltage4 > 0 && bi.CellVoltage4 < 2000)
                    {
                        data.LowVoltageDisable = true;
                    }

                    if (bi.CellVoltage1 >= 2000 && bi.CellVoltage1 < 3000)
                    {
                        data.DeepDischarge = true;
                    }
                    if (bi.CellVoltage2 >= 2000 && bi.CellVoltage2 < 3000)
                    {
                        data.DeepDischarge = true;
                    }
                    if (bi.CellVoltage3 >= 2000 && bi.CellVoltage3 < 3000)
                    {
                        data.DeepDischarge = true;
                    }
                    if (bi.CellVoltage4 >= 2000 && bi.CellVoltage4 < 3000)
                    {
                        data.DeepDischarge = true;
                    }
                }
            }

            // default limits for all known manufacturers
            if (bi.CellVoltage1 > 0 && bi.CellVoltage1 < 1500)
            {
                // The default block runs after the manufacturer block, and flags are never reset,
                // so the bands combine. For an old Panasonic cell at 1800, the block above sets
                // LowVoltageDisable, and the 1500 to 2999 check below also sets DeepDischarge,
                // leaving both flags true.
                data.LowVoltageDisable = true;
            }
            if (bi.CellVoltage2 > 0 && bi.CellVoltage2 < 1500)
            {
                data.LowVoltageDisable = true;
            }
            if (bi.CellVoltage3 > 0 && bi.CellVoltage3 < 1500)
            {
                data.LowVoltageDisable = true;
            }
            if (bi.CellVoltage4 > 0 && bi.CellVoltage4 < 1500)
            {
                data.LowVoltageDisable = true;
            }

            // Any cell reading from 1500 to 2999 sets DeepDischarge for every known manufacturer;
            // a reading of 2500 on a newer battery sets only this flag.
            if (bi.CellVoltage1 >= 1500 && bi.CellVoltage1 < 3000)
            {
                data.DeepDischarge = true;
            }
            if (bi.CellVoltage2 >= 1500 && bi.CellVoltage2 < 3000)
            {
                data.DeepDischarge = true;
            }
            if (bi.CellVoltage3 >= 1500 && bi.CellVoltage3 < 3000)
            {
                data.DeepDischarge = true;
            }
            if (bi.CellVoltage4 >= 1500 && bi.CellVoltage4 < 3000)
            {
                data.DeepDischarge = true;
            }
        }

        /// <summary>
        /// Scans the serial number for a date that follows a white-space character, trying
        /// yyyy/MM/dd first and then MM/dd/yyyy. It writes year, week and day only when the parsed
        /// values pass the range check; on false, the ref arguments keep whatever values they had
        /// before.
        /// </summary>
        private static bool TryParseSerialDate( string szNewSerialNumber, ref uint year, ref uint week, ref uint day )
        {
            int i;
            uint parsedYear, parsedWeek, parsedDay;
            bool valid = false;

            // These start from table strings and are overwritten only when a slash pattern is
            // found at the scanned position; the digit test below reads whatever they currently
            // hold.
            string strWeek = StringTable.Ez();
            string strDay  = StringTable.eA();
            string strYear = StringTable.ea();

            // look for a yyyy/MM/dd date after white-space
            for( i = 0; i < szNewSerialNumber.Length; i++ )
            {
                // Char codes 12 and 11 are form feed and vertical tab, so any of these six ASCII
                // white-space characters can start a candidate date.
                if (szNewSerialNumber[i] == ' '  || 
                    szNewSerialNumber[i] == '\t' || 
                    szNewSerialNumber[i] == '\n' || 
                    szNewSerialNumber[i] == '\r' ||
                    szNewSerialNumber[i] == 12 ||    
                    szNewSerialNumber[i] == 11)
                {
                    // The 10-character date occupies indices i+1 to i+10, so that last index must
                    // exist. Once it does not, no later white-space can fit a date either, hence
                    // break rather than continue.
                    if( i+10 >= szNewSerialNumber.Length )
                    {
                        break;
                    }
                    // For "SN 2017/05/23", the space is at i=2 and the slashes sit at 7 and 10,
                    // giving strYear "2017", strWeek "05" and strDay "23".
                    if( szNewSerialNumber[i+5] == '/' && szNewSerialNumber[i+8] == '/' )
                    {
                        strWeek = szNewSerialNumber.Substring( i+6,2 );
                        strDay =  szNewSerialNumber.Substring( i+9,2 );
                        strYear = szNewSerialNumber.Substring( i+1, 4 ); 
                    } 
                    // All eight characters must be digits before the loop stops; otherwise
                    // scanning moves on to the next white-space character.
                    if( char.IsDigit( strWeek[0] ) && char.IsDigit( strWeek[1] ) && char.IsDigit( strDay[0] ) && char.IsDigit( strDay[1] ) && 
                        char.IsDigit( strYear[0] ) && char.IsDigit( strYear[1] ) && char.IsDigit( strYear[2] ) && char.IsDigit( strYear[3] ) )
                    {
                        valid = true;
                        break;
                    }
                }
            }
        
            // The second pattern is tried only when the first one produced no all-digit match.
            if( !valid )
            {
                // look for a MM/dd/yyyy date after white-space
                for( i = 0; i < szNewSerialNumber.Length; i++ )
                {
                    if (szNewSerialNumber[i] == ' '  || 
                        szNewSerialNumber[i] == '\t' || 
                        szNewSerialNumber[i] == '\n' || 
                        szNewSerialNumber[i] == '\r' ||
                        szNewSerialNumber[i] == 12 ||   
                        szNewSerialNumber[i] == 11)
                    {
                        if( i+10 >= szNewSerialNumber.Length )
                        {
                            break;
                        }
                        // For " 05/23/2017" with i=0, the slashes at 3 and 6 give strWeek "05",
                        // strDay "23" and strYear "2017"; the length of 11 just satisfies the i+10
                        // bound.
                        if( szNewSerialNumber[i+3] == '/' && szNewSerialNumber[i+6] == '/' )
                        {
                            strWeek = szNewSerialNumber.Substring( i+1,2 );
                            strDay =  szNewSerialNumber.Substring( i+4,2 );
                            strYear = szNewSerialNumber.Substring( i+7, 4 ); 
                        } 
                        if( char.IsDigit( strWeek[0] ) && char.IsDigit( strWeek[1] ) &&
                            char.IsDigit( strDay[0]  ) && char.IsDigit( strDay[1]  ) && 
                            char.IsDigit( strYear[0] ) && char.IsDigit( strYear[1] ) && 
                            char.IsDigit( strYear[2] ) && char.IsDigit( strYear[3] ) )
                        {
                            valid = true;
                            break;
                        }
                    }
                }
            }

            if( valid )
            {
                // Each digit is converted by subtracting '0'; "2017" becomes 2*1000 + 0*100 + 1*10
                // + 7 = 2017.
                parsedWeek = ((uint)(strWeek[0] - '0') * 10 + (uint)(strWeek[1] - '0'));
                parsedDay  = ((uint)(strDay[0]  - '0') * 10 + (uint)(strDay[1] - '0'));
                parsedYear = ((uint)(strYear[0] - '0') * 1000 + (uint)(strYear[1] - '0') * 100 + (uint)(strYear[2] - '0') * 10 + ((uint)strYear[3] - '0'));

                // week must be 1 to 12, day 1 to 31 and year at least 2000; a week field of "13"
                // returns false even though the pattern matched.
                if( parsedWeek > 0 && parsedWeek < 13 && parsedDay > 0 && parsedDay < 32 && parsedYear > 1999 )
                {
                    // The ref outputs are assigned only here, after validation, so a failed parse
                    // leaves the caller's values intact.
                    year = parsedYear;
                    week = parsedWeek;
                    day = parsedDay;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Recognises two shapes: three digits, a hyphen and a code character from 0-9 or A-C; or,
        /// failing that, two digits, a hyphen and a digit. The code character picks the
        /// manufacturer. Callers must pass a non-null string, because Length is read directly.
        /// </summary>
        private static int ParseManufacturerCode(string szNewManuName)
        {
            int battMfg = (int)BatteryMfg.ENUM_BATT_UNKNOWN;

            if (szNewManuName.Length >= 5 &&
               char.IsDigit(szNewManuName[0]) &&
               char.IsDigit(szNewManuName[1]) &&
               char.IsDigit(szNewManuName[2]) &&
               szNewManuName[3] == '-' &&
               IsValidCodeChar(szNewManuName[4]))
            {
                // "123-2" maps to PANASONIC; codes '0' and '6' pass the shape check but match no
                // branch, so they stay UNKNOWN.
                if (szNewManuName[4] == '1')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_LGCHEM;
                }
                else if (szNewManuName[4] == '2')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_PANASONIC;
                }
                else if (szNewManuName[4] == '3')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_MMC_SANYO;
                }
                else if (szNewManuName[4] == '4')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_SONY;
                }
                else if (szNewManuName[4] == '5')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_TOSHIBA;
                }
                else if (szNewManuName[4] == '7')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_MARCOTEC_HP_TPN_W126;
                }
                else if (szNewManuName[4] == '8')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_AVC_1LP3P27_SUNWODA_SDI;
                }
                else if (szNewManuName[4] == '9')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_SUNWODA_CELXPERT_ADES_SANYO;
                }
                else if (szNewManuName[4] == 'A')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_SCUDB;
                }
                else if (szNewManuName[4] == 'B')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_OFARACE;
                }
                else if (szNewManuName[4] == 'C')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_SUNWODA_CELXPERT_ADES_SANYO_2;
                }
            }
            else if (szNewManuName.Length >= 4 &&
               char.IsDigit(szNewManuName[0]) &&   //defaults to xx-x
               char.IsDigit(szNewManuName[1]) &&
               szNewManuName[2] == '-' &&
               char.IsDigit(szNewManuName[3]))
            {
                // The short form accepts only digits, so "12-A" is UNKNOWN while "12-9" maps to
                // SUNWODA_CELXPERT_ADES_SANYO; the A to C codes exist only in the long form.
                if (szNewManuName[3] == '1')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_LGCHEM;
                }
                else if (szNewManuName[3] == '2')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_PANASONIC;
                }
                else if (szNewManuName[3] == '3')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_MMC_SANYO;
                }
                else if (szNewManuName[3] == '4')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_SONY;
                }
                else if (szNewManuName[3] == '5')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_TOSHIBA;
                }
                else if (szNewManuName[3] == '7')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_MARCOTEC_HP_TPN_W126;
                }
                else if (szNewManuName[3] == '8')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_AVC_1LP3P27_SUNWODA_SDI;
                }
                else if (szNewManuName[3] == '9')
                {
                    battMfg = (int)BatteryMfg.ENUM_BATT_SUNWODA_CELXPERT_ADES_SANYO;
                }
            }
            else  // not our battery
            {
                // This is the same value the variable started with; any string matching neither
                // shape ends here.
                battMfg = (int)BatteryMfg.ENUM_BATT_UNKNOWN;
            }

            return battMfg;
        }

        /// <summary>
        /// Accepts '0' to '9' and uppercase 'A' to 'C' only; &amp;&amp; binds tighter than ||, so
        /// the two ranges are tested independently.
        /// </summary>
        private static bool IsValidCodeChar(char character)
        {
            if (character >= '0' && character <= '9' || character >= 'A' && character <= 'C')
            {
                return true;
            }
            return false;
        }
    }
}
