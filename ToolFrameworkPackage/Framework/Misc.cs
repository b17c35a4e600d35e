// Small missing framework types, members as their callers use them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Key of one staged run of a tool context (026 ToolContext): sequence plus instance.
    /// </summary>
    public class StagedKey : IStagedKey, IEquatable<StagedKey>
    {
        public StagedKey(int sequence, string instance)
        {
            Sequence = sequence;
            Instance = instance ?? string.Empty;
        }

        /// <summary>
        /// A key staged for the tool with the given id, to run for the given time.
        /// </summary>
        public StagedKey(int sequence, string instance, Guid id, TimeSpan duration) : this(sequence, instance)
        {
            Id = id;
            Duration = duration;
        }

        public int Sequence { get; }

        public Guid Id { get; set; }

        public string Instance { get; }

        public TimeSpan Duration { get; set; }

        public bool Equals(StagedKey other) => other is not null && other.Sequence == Sequence && other.Instance == Instance;

        public override bool Equals(object obj) => Equals(obj as StagedKey);

        public override int GetHashCode() => HashCode.Combine(Sequence, Instance);
    }

    /// <summary>
    /// A hardware list filled by discovery (036 InstanceDictionary).
    /// </summary>
    public interface IInstanceDictionary<T> : IDictionary<string, T>
    {
        event EventHandler<DateTime> DiscoveryStarted;

        event EventHandler<DateTime> DiscoveryCompleted;

        bool TryAdd(string key, T value);

        bool TryRemove(string key, out T value);

        T AddOrUpdate(string key, T addValue, Func<string, T, T> updateValueFactory);

        T GetOrAdd(string key, T value);

        bool IsEmpty { get; }
    }

    /// <summary>
    /// Marks a tool that runs through the CDX client; its results carry their own failure and
    /// pass ids (104 History2).
    /// </summary>
    public interface ICdxTool
    {
    }
}

// 026 ToolFramework imports this namespace for ForEach, which is in ToolFrameworkPackage.Extensions.
namespace ExtensionMethods
{
}

namespace ToolFrameworkPackage
{
    public static partial class Extensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Device classes whose drivers are logged around a test (076 DriverInfoLogger).
    /// </summary>
    [Flags]
    public enum DriverCategory
    {
        None = 0,
        Video = 1,
        Display = Video,
        Gpu = Video,
        Graphics = Video,
        AudioEndpoint = 2,
        Audio = AudioEndpoint,
        Network = 4,
        WiredNetwork = 8,
        WirelessNetwork = 16,
        Processor = 32,
        Battery = 64,
        Webcam = 128,
        Camera = Webcam,
        Sensor = 256,
        NPU = 512,
        Npu = NPU,
        Keyboard = 1024,
        Mouse = 2048,
        Touchpad = 4096,
        DisplayController = Video,
        AudioCapture = AudioEndpoint,
        DISPLAY_TOUCHPAD = Touchpad,
        POINTING_DEVICE = Mouse,
        InputDevice = Mouse,
        BATTERY = Battery,
        System = 8192,
    }
}
