// Small missing types of the ToolFrameworkPackage parts, members as their callers use them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// State of a 036 MonitorService run.
    /// </summary>
    public enum MonitorServiceState
    {
        Running,
        Cancelling,
        Stopped,
        Completed
    }

    /// <summary>
    /// Authentication of a wireless network (053 WirelessNetwork).
    /// </summary>
    public enum WifiAuthenticationType
    {
        Unknown,
        Open,
        Wep,
        WpaPersonal,
        WpaEnterprise,
        Wpa2Personal,
        Wpa2Enterprise,
        Wpa3Personal,
        Wpa3Enterprise,
    }

    /// <summary>
    /// What happened to a registry value (076 WindowsRegistry watcher).
    /// </summary>
    public enum WindowsRegistryActionType
    {
        Created,
        Deleted,
        Changed,
    }

    /// <summary>
    /// Win32_Battery.BatteryStatus values.
    /// </summary>
    public enum BatteryStatusEnum
    {
        Other = 1,
        Unknown = 2,
        FullyCharged = 3,
        Low = 4,
        Critical = 5,
        Charging = 6,
        ChargingAndHigh = 7,
        ChargingAndLow = 8,
        ChargingAndCritical = 9,
        Undefined = 10,
        PartiallyCharged = 11,
    }

    /// <summary>
    /// UEFI status of one subtest: the low 4 bits of its result code (076 SystemDiagsHistory).
    /// </summary>
    public enum SubtestResultEnumerator
    {
        Passed = 0,
        Failed = 1,
        Cancelled = 2,
        NotRun = 3,
        Warning = 4,
        NotAvailable = 5,
    }

    /// <summary>
    /// SMART attribute ids (ATA vendor-specific data).
    /// </summary>
    public enum SmartAttributeType : byte
    {
        ReadErrorRate = 0x01,
        ThroughputPerformance = 0x02,
        SpinUpTime = 0x03,
        StartStopCount = 0x04,
        ReallocatedSectorsCount = 0x05,
        SeekErrorRate = 0x07,
        PowerOnHours = 0x09,
        SpinRetryCount = 0x0A,
        PowerCycleCount = 0x0C,
        WearLevelingCount = 0xB1,
        ReportedUncorrectableErrors = 0xBB,
        Temperature = 0xC2,
        ReallocationEventCount = 0xC4,
        CurrentPendingSectorCount = 0xC5,
        UncorrectableSectorCount = 0xC6,
        UltraDmaCrcErrorCount = 0xC7,
        FreeFallProtection = 0xFE,
    }

    /// <summary>
    /// One 12-byte SMART attribute entry as laid out in the drive's vendor-specific data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SmartAttribute
    {
        public SmartAttributeType AttributeType;
        public ushort Flags;
        public byte Value;
        public byte Worst;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] RawValue;
        public byte Reserved;

        public long Raw
        {
            get
            {
                long raw = 0;
                for (var i = (RawValue?.Length ?? 0) - 1; i >= 0; i--)
                {
                    raw = (raw << 8) | RawValue[i];
                }

                return raw;
            }
        }
    }

    /// <summary>
    /// A trace that keeps nothing (used where a stored SystemInfo is read back without a trace).
    /// </summary>
    public class NoOpTrace : ITrace
    {
        private readonly System.Reactive.Subjects.Subject<ITraceData> traceEvent = new();

        public void Info(string message, string? stackTrace = null)
        {
        }

        public void Warn(string message, string? stackTrace = null)
        {
        }

        public void Error(string message, string? stackTrace = null)
        {
        }

        public void FireTraceEvent(ITraceData message)
        {
        }

        public IObservable<ITraceData> TraceEvent => traceEvent;

        public IEnumerable<ITraceData> ToList() => new List<ITraceData>();

        public IEnumerable<ITraceData> AsEnumerable() => new List<ITraceData>();
    }

    /// <summary>
    /// Facts about the storage set-up (076 StorageEnvironment).
    /// </summary>
    public interface IStorageEnvironment
    {
        bool HasIdeDrive();
    }
}

namespace ToolFrameworkPackage.Uefi
{
    public interface IUefiTestDefinition
    {
        string Name { get; }

        string Description { get; }

        string Signature { get; set; }

        string CeeCode { get; set; }

        Dictionary<string, string> Arguments { get; set; }

        void SetLocalizer(ILocalizeContext localizationContext);
    }

    public interface IUefiTestDefinitions
    {
        IUefiTestDefinition LookupCodeByName(string name, out string code);
    }
}

// 082 SystemLocalizer (built here) imports this namespace; its types live in ToolFrameworkPackage.
namespace ToolFrameworkPackage.Localization
{
}
