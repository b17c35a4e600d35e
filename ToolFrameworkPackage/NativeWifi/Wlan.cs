// Missing managed WLAN API of the ToolFrameworkPackage (ToolFrameworkPackage.NativeWifi), used by
// 004, 017, 042, 065, 086, 090, 105 and the 115 WirelessDiscovery: the Native Wifi types and
// calls of wlanapi.dll (Windows only; on other systems opening the client fails).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ToolFrameworkPackage.NativeWifi
{
    public static class Wlan
    {
        public const uint WLAN_CLIENT_VERSION_LONGHORN = 2;

        [Flags]
        public enum WlanGetAvailableNetworkFlags
        {
            IncludeAllAdhocProfiles = 0x00000001,
            IncludeAllManualHiddenProfiles = 0x00000002,
        }

        public enum WlanInterfaceState
        {
            NotReady = 0,
            Connected = 1,
            AdHocNetworkFormed = 2,
            Disconnecting = 3,
            Disconnected = 4,
            Associating = 5,
            Discovering = 6,
            Authenticating = 7,
        }

        public enum Dot11BssType
        {
            Infrastructure = 1,
            Independent = 2,
            Any = 3,
        }

        public enum Dot11PhyType : uint
        {
            Unknown = 0,
            Any = 0,
            FHSS = 1,
            DSSS = 2,
            IrBaseband = 3,
            OFDM = 4,
            HRDSSS = 5,
            ERP = 6,
            HT = 7,
            VHT = 8,
            DMG = 9,
            HE = 10,
            EHT = 11,
            IHV_Start = 0x80000000,
            IHV_End = 0xffffffff,
        }

        public enum Dot11AuthAlgorithm : uint
        {
            IEEE80211_Open = 1, Open = 1, DOT11_AUTH_ALGO_80211_OPEN = 1,
            IEEE80211_SharedKey = 2, SharedKey = 2, DOT11_AUTH_ALGO_80211_SHARED_KEY = 2,
            WPA = 3, DOT11_AUTH_ALGO_WPA = 3,
            WPA_PSK = 4, WpaPsk = 4, DOT11_AUTH_ALGO_WPA_PSK = 4,
            WPA_None = 5, DOT11_AUTH_ALGO_WPA_NONE = 5,
            RSNA = 6, DOT11_AUTH_ALGO_RSNA = 6,
            RSNA_PSK = 7, WPA2_PSK = 7, WPA2PSK = 7, DOT11_AUTH_ALGO_RSNA_PSK = 7,
            WPA3 = 8, WPA3_ENT_192 = 8, DOT11_AUTH_ALGO_WPA3 = 8,
            WPA3_SAE = 9, WPA3SAE = 9, DOT11_AUTH_ALGO_WPA3_SAE = 9,
            OWE = 10, DOT11_AUTH_ALGO_OWE = 10,
            WPA3_ENT = 11, DOT11_AUTH_ALGO_WPA3_ENT = 11,
            IHV_Start = 0x80000000, IHV_START = 0x80000000, IEEE80211_VEN1 = 0x80000000, DOT11_AUTH_ALGO_80211_IHV_START = 0x80000000,
            IHV_End = 0xffffffff, IHV_END = 0xffffffff, DOT11_AUTH_ALGO_80211_IHV_END = 0xffffffff,
        }

        public enum Dot11CipherAlgorithm : uint
        {
            None = 0x00, NONE = 0x00, DOT11_CIPHER_ALGO_NONE = 0x00,
            WEP40 = 0x01, DOT11_CIPHER_ALGO_WEP40 = 0x01,
            TKIP = 0x02, DOT11_CIPHER_ALGO_TKIP = 0x02,
            CCMP = 0x04, DOT11_CIPHER_ALGO_CCMP = 0x04,
            WEP104 = 0x05, DOT11_CIPHER_ALGO_WEP104 = 0x05,
            WPA_UseGroup = 0x100,
            RSN_UseGroup = 0x100,
            WEP = 0x101, DOT11_CIPHER_ALGO_WEP = 0x101,
            IHV_Start = 0x80000000,
            IHV_End = 0xffffffff,
        }

        public enum WlanConnectionMode
        {
            Profile = 0,
            TemporaryProfile = 1,
            DiscoverySecure = 2,
            DiscoveryUnsecure = 3,
            Auto = 4,
            Invalid = 5,
        }

        [Flags]
        public enum WlanConnectionFlags
        {
            HiddenNetwork = 0x00000001,
            AdhocJoinOnly = 0x00000002,
            IgnorePrivacyBit = 0x00000004,
            EapolPassthrough = 0x00000008,
        }

        [Flags]
        public enum WlanNotificationSource : uint
        {
            None = 0,
            All = 0x0000FFFF,
            ACM = 0x00000008,
            MSM = 0x00000010,
            Security = 0x00000020,
            IHV = 0x00000040,
        }

        public enum WlanNotificationCodeAcm
        {
            AutoconfEnabled = 1,
            AutoconfDisabled,
            BackgroundScanEnabled,
            BackgroundScanDisabled,
            BssTypeChange,
            PowerSettingChange,
            ScanComplete,
            ScanFail,
            ConnectionStart,
            ConnectionComplete,
            ConnectionAttemptFail,
            FilterListChange,
            InterfaceArrival,
            InterfaceRemoval,
            ProfileChange,
            ProfileNameChange,
            ProfilesExhausted,
            NetworkNotAvailable,
            NetworkAvailable,
            Disconnecting,
            Disconnected,
            AdhocNetworkStateChange,
        }

        public enum WlanReasonCode
        {
            Success = 0,
            UNKNOWN = 0x10000 + 1,
            NETWORK_NOT_COMPATIBLE = 0x20000 + 1,
            PROFILE_NOT_COMPATIBLE = 0x20000 + 2,
            NO_AUTO_CONNECTION = 0x30000 + 1,
            NOT_VISIBLE = 0x30000 + 2,
            GP_DENIED = 0x30000 + 3,
            USER_DENIED = 0x30000 + 4,
            BSS_TYPE_NOT_ALLOWED = 0x30000 + 5,
            IN_FAILED_LIST = 0x30000 + 6,
            IN_BLOCKED_LIST = 0x30000 + 7,
            SSID_LIST_TOO_LONG = 0x30000 + 8,
            CONNECT_CALL_FAIL = 0x30000 + 9,
            SCAN_CALL_FAIL = 0x30000 + 10,
            NETWORK_NOT_AVAILABLE = 0x30000 + 11,
            PROFILE_CHANGED_OR_DELETED = 0x30000 + 12,
            KEY_MISMATCH = 0x30000 + 13,
            USER_NOT_RESPOND = 0x30000 + 14,
            MSMSEC_AUTH_START_TIMEOUT = 0x40000 + 1,
            MSMSEC_PSK_MISMATCH_SUSPECTED = 0x40000 + 0x16,
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WlanNotificationData
        {
            public WlanNotificationSource notificationSource;
            public int notificationCode;
            public Guid interfaceGuid;
            public int dataSize;
            public IntPtr dataPtr;

            public object NotificationCode =>
                notificationSource == WlanNotificationSource.ACM ? (WlanNotificationCodeAcm)notificationCode : notificationCode;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct Dot11Ssid
        {
            public uint SSIDLength;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] SSID;

            public override string ToString() =>
                SSID == null ? string.Empty : Encoding.ASCII.GetString(SSID, 0, (int)Math.Min(SSIDLength, (uint)SSID.Length));
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WlanAvailableNetwork
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string profileName;
            public Dot11Ssid dot11Ssid;
            public Dot11BssType dot11BssType;
            public uint numberOfBssids;
            public bool networkConnectable;
            public WlanReasonCode wlanNotConnectableReason;
            private uint numberOfPhyTypes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private Dot11PhyType[] dot11PhyTypes;
            public bool morePhyTypes;
            public uint wlanSignalQuality;
            public bool securityEnabled;
            public Dot11AuthAlgorithm dot11DefaultAuthAlgorithm;
            public Dot11CipherAlgorithm dot11DefaultCipherAlgorithm;
            public uint flags;
            public uint reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct WlanAvailableNetworkListHeader
        {
            public uint numberOfItems;
            public uint index;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WlanBssEntry
        {
            public Dot11Ssid dot11Ssid;
            public uint phyId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] dot11Bssid;
            public Dot11BssType dot11BssType;
            public Dot11PhyType dot11BssPhyType;
            public int rssi;
            public uint linkQuality;
            public bool inRegDomain;
            public ushort beaconPeriod;
            public ulong timestamp;
            public ulong hostTimestamp;
            public ushort capabilityInformation;
            public uint chCenterFrequency;
            public WlanRateSet wlanRateSet;
            public uint ieOffset;
            public uint ieSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WlanRateSet
        {
            private uint rateSetLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
            private ushort[] rateSet;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct WlanBssListHeader
        {
            internal uint totalSize;
            internal uint numberOfItems;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WlanConnectionParameters
        {
            public WlanConnectionMode wlanConnectionMode;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string profile;
            public IntPtr dot11SsidPtr;
            public IntPtr desiredBssidListPtr;
            public Dot11BssType dot11BssType;
            public WlanConnectionFlags flags;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WlanConnectionNotificationData
        {
            public WlanConnectionMode wlanConnectionMode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string profileName;
            public Dot11Ssid dot11Ssid;
            public Dot11BssType dot11BssType;
            public bool securityEnabled;
            public WlanReasonCode wlanReasonCode;
            public WlanConnectionFlags flags;
            [MarshalAs(UnmanagedType.LPWStr, SizeConst = 1)]
            public string profileXml;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WlanAssociationAttributes
        {
            public Dot11Ssid dot11Ssid;
            public Dot11BssType dot11BssType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] dot11Bssid;
            public Dot11PhyType dot11PhyType;
            public uint dot11PhyIndex;
            public uint wlanSignalQuality;
            public uint rxRate;
            public uint txRate;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WlanSecurityAttributes
        {
            [MarshalAs(UnmanagedType.Bool)]
            public bool securityEnabled;
            [MarshalAs(UnmanagedType.Bool)]
            public bool oneXEnabled;
            public uint dot11AuthAlgorithm;
            public uint dot11CipherAlgorithm;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WlanConnectionAttributes
        {
            public WlanInterfaceState isState;
            public WlanConnectionMode wlanConnectionMode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string profileName;
            public WlanAssociationAttributes wlanAssociationAttributes;
            public WlanSecurityAttributes wlanSecurityAttributes;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WlanInterfaceInfo
        {
            public Guid interfaceGuid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string interfaceDescription;
            public WlanInterfaceState isState;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct WlanInterfaceInfoListHeader
        {
            public uint numberOfItems;
            public uint index;
        }

        public enum WlanIntfOpcode
        {
            AutoconfEnabled = 1,
            BackgroundScanEnabled,
            MediaStreamingMode,
            RadioState,
            BssType,
            InterfaceState,
            CurrentConnection,
        }

        public enum WlanOpcodeValueType
        {
            QueryOnly = 0,
            SetByGroupPolicy = 1,
            SetByUser = 2,
            Invalid = 3,
        }

        public delegate void WlanNotificationCallbackDelegate(ref WlanNotificationData notificationData, IntPtr context);

        [DllImport("wlanapi.dll")]
        public static extern int WlanOpenHandle(uint clientVersion, IntPtr pReserved, out uint negotiatedVersion, out IntPtr clientHandle);

        [DllImport("wlanapi.dll")]
        public static extern int WlanCloseHandle(IntPtr clientHandle, IntPtr pReserved);

        [DllImport("wlanapi.dll")]
        public static extern int WlanEnumInterfaces(IntPtr clientHandle, IntPtr pReserved, out IntPtr ppInterfaceList);

        [DllImport("wlanapi.dll")]
        public static extern int WlanGetAvailableNetworkList(IntPtr clientHandle, [MarshalAs(UnmanagedType.LPStruct)] Guid interfaceGuid, WlanGetAvailableNetworkFlags flags, IntPtr reservedPtr, out IntPtr availableNetworkListPtr);

        [DllImport("wlanapi.dll")]
        public static extern int WlanGetNetworkBssList(IntPtr clientHandle, [MarshalAs(UnmanagedType.LPStruct)] Guid interfaceGuid, IntPtr dot11SsidInt, Dot11BssType dot11BssType, [MarshalAs(UnmanagedType.Bool)] bool securityEnabled, IntPtr reservedPtr, out IntPtr wlanBssList);

        [DllImport("wlanapi.dll")]
        public static extern int WlanConnect(IntPtr clientHandle, [MarshalAs(UnmanagedType.LPStruct)] Guid interfaceGuid, ref WlanConnectionParameters connectionParameters, IntPtr pReserved);

        [DllImport("wlanapi.dll")]
        public static extern int WlanDisconnect(IntPtr clientHandle, [MarshalAs(UnmanagedType.LPStruct)] Guid interfaceGuid, IntPtr pReserved);

        [DllImport("wlanapi.dll")]
        public static extern int WlanQueryInterface(IntPtr clientHandle, [MarshalAs(UnmanagedType.LPStruct)] Guid interfaceGuid, WlanIntfOpcode opCode, IntPtr pReserved, out int dataSize, out IntPtr ppData, out WlanOpcodeValueType wlanOpcodeValueType);

        [DllImport("wlanapi.dll")]
        public static extern int WlanRegisterNotification(IntPtr clientHandle, WlanNotificationSource notifSource, bool ignoreDuplicate, WlanNotificationCallbackDelegate funcCallback, IntPtr callbackContext, IntPtr reserved, out WlanNotificationSource prevNotifSource);

        [DllImport("wlanapi.dll")]
        public static extern void WlanFreeMemory(IntPtr pMemory);

        /// <summary>
        /// Turns a wlanapi error code into an exception.
        /// </summary>
        public static void ThrowIfError(int win32ErrorCode)
        {
            if (win32ErrorCode != 0)
            {
                throw new System.ComponentModel.Win32Exception(win32ErrorCode);
            }
        }
    }
}
