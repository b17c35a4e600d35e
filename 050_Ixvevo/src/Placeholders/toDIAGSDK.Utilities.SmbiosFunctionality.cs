/*
 * Holds SMBIOS string offsets, readable product family labels and the raw family values found in
 * SMBIOS data. There is no logic here, so any comparison or mapping between the raw values and the
 * labels happens outside this class.
 */
#pragma warning disable CS8602 // Dereference of a possibly null reference.
namespace Placeholders
{
    internal class ProductFamilyConstants
    {
        // SMBIOS type 1 System Information string's offsets
        public const int FAMILY_NAME_INDEX = 0x1a;
        /// <summary>
        /// In SMBIOS, the byte at such an offset holds a 1-based number that selects one of the
        /// strings following the structure, not the text itself. In decimal these offsets are 26,
        /// 2, 4 and 5.
        /// </summary>
        public const int PRODUCT_NAME_INDEX = 0x02;

        // SMBIOS type 0 BIOS information string's offsets
        public const int BIOS_VENDOR_INDEX = 0x04;

        // SMBIOS type 2 Baseboard information string's offsets
        public const int TYPE_2_PRODUCT_NAME_INDEX = 0x05;

        /// <summary>
        /// Plain-text labels for display, separate from the raw values further down.
        /// </summary>
        public const string HP_FAMILY_UNKNOWN = "Unknown";
        public const string HP_FAMILY_BUSINESS_NB = "Business Notebook";
        public const string HP_FAMILY_CONSUMER_NB = "Consumer Notebook";
        public const string HP_FAMILY_BUSINESS_PC = "Business PC";
        public const string HP_FAMILY_CONSUMER_PC = "Consumer PC";
        public const string HP_FAMILY_WORKSTATION = "Workstation";
        public const string HP_FAMILY_RPOS = "RPOS";
        public const string HP_FAMILY_MOBILITY = "Mobility";
        public const string HP_FAMILY_THINCLIENT = "Thinclient";
        public const string HP_FAMILY_TABLET = "Tablet";
        public const string HP_FAMILY_MOBILE_THINCLIENT = "Mobile Thinclient";
        public const string HP_FAMILY_PANGU = "Pangu";

        //Family SMBios Value
        public const string HP_SMBIOS_FAMILY_BUSINESS_NB = "103C_5336AN";
        /// <summary>
        /// Raw values are compared as exact strings. There are more of them than labels, for
        /// example several consumer notebook variants, so more than one value can stand for one
        /// label.
        /// </summary>
        public const string HP_SMBIOS_FAMILY_CONSUMER_NB = "103C_5335KV";
        public const string HP_SMBIOS_FAMILY_CONSUMER_X_NB = "103C_5335NF";
        public const string HP_SMBIOS_FAMILY_CONSUMER_GAMING_NB = "103C_5335M7";
        public const string HP_SMBIOS_FAMILY_CONSUMER_PREMIUM_NB = "103C_5335M8";
        public const string HP_SMBIOS_FAMILY_PREMIUM_CNB = "103C_53357S";
        public const string HP_SMBIOS_FAMILY_BUSINESS_PC = "103C_53307F";
        public const string HP_SMBIOS_FAMILY_CONSUMER_PC = "103C_53316J";
        public const string HP_SMBIOS_FAMILY_CONSUMER_PC_1C17 = "103C_53311M";
        public const string HP_SMBIOS_FAMILY_CONSUMER_GAMING_PC = "103C_5331M5";
        public const string HP_SMBIOS_FAMILY_WORKSTATION = "103C_53335X";
        public const string HP_SMBIOS_FAMILY_CONSUMER_GS = "103C_53342T";
        public const string HP_SMBIOS_FAMILY_RPOS = "103C_5330US";
        public const string HP_SMBIOS_FAMILY_MOBILITY = "103C_53354T";
        public const string HP_SMBIOS_FAMILY_THINCLIENT = "103C_53302C";
        public const string HP_SMBIOS_FAMILY_MOBILE_THINCLIENT = "103C_53362C";
        public const string HP_SMBIOS_FAMILY_TABLET = "103C_53374T";
        public const string HP_SMBIOS_FAMILY_ELITEPAD = "103C_5337EZ";
        /// <summary>
        /// This value does not follow the prefix-and-underscore pattern of the other raw values, so
        /// checks based on that pattern would miss it.
        /// </summary>
        public const string HP_SMBIOS_FAMILY_PANGU = "S04";

        /// <summary>
        /// These two raw values have no label constant of their own in this class.
        /// </summary>
        public const string HP_SMBIOS_FAMILY_CONSUMER_CHROMEBOOK = "103C_5335M6";
        public const string HP_SMBIOS_FAMILY_MOBILE_RPOS = "103C_5336US";

    }
}
