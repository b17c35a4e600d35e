/*
 * Holds compile-time constants for battery logic. These cover adapter-type display strings,
 * one-bit masks for testing a battery status word, lower and upper bounds for full capacity and
 * design voltage by series-pack count, and progress-detail strings. A const is copied into each
 * caller when that caller is compiled, so a changed value reaches another assembly only after that
 * assembly is rebuilt. Each bound pair defines a range; a value is checked against both ends to
 * see whether it falls inside.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Constants
{
    public static class BatteryConstants
    {
        // ac adapter types
        public const string BATTERY_AC_ADAPTER_TYPE_UNKNOWN = "Unknown";
        public const string BATTERY_AC_ADAPTER_TYPE_USB_C = "USB-C Adapter";
        public const string BATTERY_AC_ADAPTER_TYPE_SMART = "Smart Adapter";
        public const string BATTERY_AC_ADAPTER_TYPE_WIRELESS = "Wireless Charger";

        //status constants from (NT/inc/sdbatt.h)
        public const int BATT_STATUS_OVER_CHARGED_ALARM = 1 << 15;
        /// <summary>
        /// Each mask is one bit of a 16-bit word, bits 15 down to 4. Test with (status &amp; mask)
        /// != 0: a status of 0x0060 has bits 6 and 5 set, so DISCHARGING and FULLY_CHARGED both
        /// match. A signed Int16 word with bit 15 set is negative, but sign extension keeps bit 15,
        /// so OVER_CHARGED_ALARM still matches.
        /// </summary>
        public const int BATT_STATUS_TERMINATE_CHARGE_ALARM = 1 << 14;
        public const int BATT_STATUS_RESERVED_1 = 1 << 13;
        public const int BATT_STATUS_OVER_TEMP_ALARM = 1 << 12;
        public const int BATT_STATUS_TERMINATE_DISCHARGE_ALARM = 1 << 11;
        public const int BATT_STATUS_RESERVED_2 = 1 << 10;
        public const int BATT_STATUS_REMAINING_CAPACITY_ALARM = 1 << 9;
        public const int BATT_STATUS_REMAINING_TIME_ALARM = 1 << 8;
        public const int BATT_STATUS_INITIALIZED  = 1 << 7;
        public const int BATT_STATUS_DISCHARGING  = 1 << 6;
        public const int BATT_STATUS_FULLY_CHARGED  = 1 << 5;
        public const int BATT_STATUS_FULLY_DISCHARGED = 1 << 4;

        //battinfo constants
        //Capacity limits for 4 series packs
        public const int BATTINFO_LOWER_4SP                = 14240;
        /// <summary>
        /// Lower capacity bounds are exact multiples of the one-series bound, 3560 × N: 3560, 7120,
        /// 10680, 14240. Upper bounds are not; 3850 × 2 is 7700, while the two-series upper is
        /// 7800.
        /// </summary>
        public const int BATTINFO_UPPER_4SP                = 15560;    

        //Capacity limits for 3 series packs
        public const int BATTINFO_LOWER_3SP                = 10680;  
        public const int BATTINFO_UPPER_3SP                = 11700;    

        //Capacity limits for 2 series packs
        public const int BATTINFO_LOWER_2SP                = 7120;      
        public const int BATTINFO_UPPER_2SP                = 7800;    

        //Capacity limits for 1 series packs
        public const int BATTINFO_LOWER_1SP                = 3560;           
        public const int BATTINFO_UPPER_1SP                = 3850;    

        //DesignVoltage limits for 4 series packs
        public const int DESIGNVOLTAGE_LOWER_4SP            = 11990;       
        /// <summary>
        /// The four design-voltage ranges, like the capacity ranges, do not overlap, so a reading
        /// fits at most one series count. Values in the gaps fit none; for example, 11900 lies
        /// above the three-series upper (11800) and below the four-series lower (11990).
        /// </summary>
        public const int DESIGNVOLTAGE_UPPER_4SP            = 17810;

        //DesignVoltage limits for 3 series packs
        public const int DESIGNVOLTAGE_LOWER_3SP            = 10580;       
        public const int DESIGNVOLTAGE_UPPER_3SP            = 11800;

        //DesignVoltage limits for 2 series packs
        public const int DESIGNVOLTAGE_LOWER_2SP            = 7020;       
        public const int DESIGNVOLTAGE_UPPER_2SP            = 7900;

        //DesignVoltage limits for 1 series packs
        public const int DESIGNVOLTAGE_LOWER_1SP            = 3460;       
        public const int DESIGNVOLTAGE_UPPER_1SP            = 3950;

        public const string BATTERY_PROGRESS_DETAILS = "CurrentProgressDetails";
        public const string BATTERY_PROGRESS_DETAILS_DEVICE_PROPERTIES = "Getting Device Properties";
        public const string BATTERY_PROGRESS_DETAILS_SYSTEM_SETTINGS = "Getting System Settings";
        public const string BATTERY_PROGRESS_DETAILS_BATTERY_DATA = "Getting Battery Data";
        public const string BATTERY_PROGRESS_DETAILS_STATE_LOGIC = "Executing Battery State Logic";
        public const string BATTERY_PROGRESS_DETAILS_CHARGE_LOGIC = "Executing Battery Charge Logic";
        public const string BATTERY_PROGRESS_DETAILS_LOGGING_RESULTS = "Logging Battery Results";

    }
}
