/*
 * Watches one registry key for changes to a chosen set of value names and raises events listing
 * what changed. The constructor copies hive, view, subkey path and watched names from the options
 * and precomputes the native hive handle and access flags. Start runs WatchRegistry on a
 * background task, and Stop or Dispose cancels it and waits for it. The worker opens the key
 * through both the managed and native APIs and raises Started. It then loops on
 * RegNotifyChangeKeyValue, re-reads the watched values after each signal, and raises
 * RegistryKeyChanged only when the snapshot differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace ToolFrameworkPackage
{
    public class WindowsRegistryWatcher : IDisposable
    {
        public event EventHandler<WindowsRegistryKeyChangedEventArgs> Started;

        public event EventHandler<WindowsRegistryKeyChangedEventArgs> RegistryKeyChanged;

        private string _subKeyPath = string.Empty;
        /// <summary>
        /// Matching in ExtractWatchedMeta uses ==, so these names must match the registry's casing
        /// exactly.
        /// </summary>
        private List<string> WatchedRegistryKeyNames { get; set; } = new List<string>();

        public WindowsRegistryWatcher(WindowsRegistryWatcherStartOptions options)
        {
            // The list reference is shared with the options object, so later edits to
            // options.WatchedValueNames change which values are reported.
            this.WatchedRegistryKeyNames = options.WatchedValueNames;
            this._subKeyPath = options.SubKeyPath;
            this._hive = options.Hive;
            this._view = options.View;
            // Throws NotSupportedException for any hive other than ClassesRoot, CurrentUser,
            // LocalMachine and Users, so construction fails before any watching starts.
            this._nativeHiveHandle = this.GetNativeHiveHandle(this._hive);

            // Example: Registry32 gives 0x20019 | 0x200 = 0x20219 and Registry64 gives 0x20119.
            this._samFlags = this._view == RegistryView.Registry32
                ? KEY_READ | KEY_WOW64_32KEY // 32KEY
                : this._view == RegistryView.Registry64
                    ? KEY_READ | KEY_WOW64_64KEY // 64KEY
                    : KEY_READ; // Default: same branch as the managed default view
        }

        #region Options

        private RegistryHive _hive;
        private RegistryView _view;

        #endregion Options

        #region Watching

        /// <summary>
        /// Both fields stay null until Start, which the null-conditional calls in Stop and Dispose
        /// allow for.
        /// </summary>
        private CancellationTokenSource _cts;
        private Task _watchTask;

        private const int KEY_READ = 0x20019; // Win32 constant

        private int _samFlags;
        private IntPtr _nativeHiveHandle;

        /// <summary>
        /// These are notify-filter bits for RegNotifyChangeKeyValue. Only LastSet is used, which
        /// signals changes to the key's values.
        /// </summary>
        [Flags]
        private enum REG : uint
        {
            Name = 0x00000001,
            Attributes = 0x00000002,
            LastSet = 0x00000004,
            Security = 0x00000008,
            ThreadAgnostic = 0x10000000,
        }

        // Registry key access constants
        private const int KEY_WOW64_64KEY = 0x100;

        private const int KEY_WOW64_32KEY = 0x200;

        // P/Invoke declarations
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int RegOpenKeyEx(IntPtr hKey, string subKey, int options, int samDesired, out IntPtr result);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int RegNotifyChangeKeyValue(
            IntPtr hKey,
            bool watchSubtree,
            REG notifyFilter,
            IntPtr hEvent,
            bool asynchronous);

        [DllImport("advapi32.dll")]
        private static extern int RegCloseKey(IntPtr hKey);

        /// <summary>
        /// Settings come from the constructor's options. The worker runs on the thread pool and
        /// observes the token created here.
        /// </summary>
        public void Start(WindowsRegistryWatcherStartOptions options)
        {
            this._cts = new CancellationTokenSource();
            this._watchTask = Task.Run(() => this.WatchRegistry(this._cts.Token));
        }

        /// <summary>
        /// Does nothing before Start because both fields are null. An exception thrown inside the
        /// worker surfaces here as an AggregateException from Wait.
        /// </summary>
        public void Stop()
        {
            this._cts?.Cancel();
            // Wait blocks until the worker sees the cancellation and leaves its loop.
            this._watchTask?.Wait();
        }

        /// <summary>
        /// If the subkey is missing or RegOpenKeyEx returns an error, the task ends without raising
        /// any event.
        /// </summary>
        private async Task WatchRegistry(CancellationToken token)
        {
            var baseKey = RegistryKey.OpenBaseKey(this._hive, this._view);
            var key = baseKey.OpenSubKey(this._subKeyPath, false);
            if (key != null)
            {
                // The native handle is what RegNotifyChangeKeyValue watches, while the managed key
                // is used to read values.
                var ret = RegOpenKeyEx(
                    this._nativeHiveHandle,
                    this._subKeyPath,
                    0,
                    this._samFlags,
                    out var nativeKeyHandle);

                if (ret == 0)
                {
                    // The old snapshot passed here is empty, so every watched value currently
                    // present is reported as Created.
                    this.Started?.Invoke(this, this.GetRegistryKeyChangedEventArgs(this._subKeyPath, new Dictionary<string, string>(), this.ExtractWatchedMeta(key)));
                    Dictionary<string, string> lastMeta = null;
                    try
                    {
                        const REG notifyFilter = REG.LastSet;

                        // The baseline is read before the first notification is armed. A change
                        // made in between is therefore detected only at the next signal, when the
                        // snapshots are compared.
                        lastMeta = this.ExtractWatchedMeta(key);
                        while (!token.IsCancellationRequested)
                        {
                            // Asynchronous call signalling an event; the worker waits for either
                            // the change event or cancellation.
                            using var changeEvent = new AutoResetEvent(false);
                            // watchSubtree is false, so only this key's own values are watched.
                            // The asynchronous registration returns at once and sets the event on
                            // the next change, and each pass re-arms with a new event that is
                            // disposed at the end of the pass.
                            ret = RegNotifyChangeKeyValue(
                                nativeKeyHandle,
                                false,
                                notifyFilter,
                                changeEvent.SafeWaitHandle.DangerousGetHandle(),
                                true);

                            // A nonzero Win32 error code ends watching without raising any event.
                            if (ret != 0) break;

                            // WaitAny returns the index of the signalled handle: 0 means the
                            // change event and 1 means cancellation, which leaves the loop.
                            if (WaitHandle.WaitAny(new WaitHandle[] { changeEvent, token.WaitHandle }) != 0) break;

                            // Reload key handle because RegNotify may become stale
                            key?.Close();
                            // If the subkey has been deleted, key becomes null and the snapshot is
                            // empty, so the previously present values are reported as Deleted.
                            key = baseKey.OpenSubKey(this._subKeyPath, false);
                            var newMeta = this.ExtractWatchedMeta(key);

                            // Example: lastMeta {A:1} and newMeta {A:2} raise one Changed item for
                            // A. A signal caused by a value outside the watched list leaves the
                            // snapshots equal and raises nothing.
                            if (!this.DictionariesEqual(lastMeta, newMeta))
                            {
                                // raise event
                                this.RegistryKeyChanged?.Invoke(this, this.GetRegistryKeyChangedEventArgs(this._subKeyPath, lastMeta, newMeta));

                                // update snapshot
                                lastMeta = new Dictionary<string, string>(newMeta);
                            }
                            await Task.Yield();
                        }
                        lastMeta = null;
                    }
                    finally
                    {
                        // This runs on normal exit, on break or on an exception, releasing the
                        // native handle opened above.
                        RegCloseKey(nativeKeyHandle);
                        key?.Dispose();
                    }
                }
            }
        }

        #endregion Watching

        #region Helper

        /// <summary>
        /// Builds one item per name whose state differs between the snapshots: Created if it is
        /// only in currentMeta, Deleted if it is only in oldMeta, and Changed if the values differ
        /// ordinally. Unchanged names are left out. Example: old {A:1,B:2} and current {B:3,C:4}
        /// give Deleted A, Changed B 2→3 and Created C.
        /// </summary>
        private WindowsRegistryKeyChangedEventArgs GetRegistryKeyChangedEventArgs(string keyPath, Dictionary<string, string> oldMeta, Dictionary<string, string> currentMeta)
        {
            var args = new WindowsRegistryKeyChangedEventArgs();
            args.KeyPath = keyPath;

            args.RegistryValueItems = new List<WindowsRegistryValueItem>();

            // The union uses OrdinalIgnoreCase to match the snapshot dictionaries, so one name in
            // different casings appears once.
            foreach (var name in new HashSet<string>(oldMeta.Keys.Concat(currentMeta.Keys), StringComparer.OrdinalIgnoreCase))
            {
                // A name missing from a snapshot leaves its value null, which is how Created items
                // get a null OldValue and Deleted items a null NewValue.
                oldMeta.TryGetValue(name, out var oldValue);
                currentMeta.TryGetValue(name, out var newValue);

                WindowsRegistryActionType? action = null;

                if (!oldMeta.ContainsKey(name) && currentMeta.ContainsKey(name))
                    action = WindowsRegistryActionType.Created;
                else if (oldMeta.ContainsKey(name) && !currentMeta.ContainsKey(name))
                    action = WindowsRegistryActionType.Deleted;
                else if (!string.Equals(oldValue, newValue, StringComparison.Ordinal))
                    action = WindowsRegistryActionType.Changed;

                if (action.HasValue)
                {
                    args.RegistryValueItems.Add(new WindowsRegistryValueItem
                    {
                        Action = action.Value,
                        Name = name,
                        OldValue = oldValue,
                        NewValue = newValue
                    });
                }
            }

            return args;
        }

        /// <summary>
        /// Returns a case-insensitive map from watched value names to their string form. A null key
        /// yields an empty map, and a null value is stored as an empty string. Non-string data is
        /// compared through ToString, so an array value appears as its type name.
        /// </summary>
        private Dictionary<string, string> ExtractWatchedMeta(RegistryKey key)
        {
            var meta = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (key == null) return meta;
            var valueNames = key.GetValueNames();
            for (int i = 0; i < valueNames.Length; i++)
            {
                var name = valueNames[i];
                if (this.WatchedRegistryKeyNames.Any(n => n == name))
                    meta[name] = key.GetValue(name)?.ToString() ?? string.Empty;
            }
            return meta;
        }

        /// <summary>
        /// Because keys are unique within each dictionary, equal counts plus every key of a mapping
        /// in b to an ordinally equal value prove the sets match in both directions. Lookups use
        /// b's case-insensitive comparer.
        /// </summary>
        private bool DictionariesEqual(Dictionary<string, string> a, Dictionary<string, string> b)
        {
            if (a.Count != b.Count)
                return false;

            foreach (var pair in a)
            {
                if (!b.TryGetValue(pair.Key, out var value) ||
                    pair.Value != value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Maps a managed hive to its predefined Win32 HKEY value for RegOpenKeyEx. The unchecked
        /// int cast sign-extends on 64-bit, which matches how the native predefined handles are
        /// represented.
        /// </summary>
        private IntPtr GetNativeHiveHandle(RegistryHive hive)
        {
            return hive switch
            {
                RegistryHive.ClassesRoot => new IntPtr(unchecked((int)0x80000000)),
                RegistryHive.CurrentUser => new IntPtr(unchecked((int)0x80000001)),
                RegistryHive.LocalMachine => new IntPtr(unchecked((int)0x80000002)),
                RegistryHive.Users => new IntPtr(unchecked((int)0x80000003)),
                _ => throw new NotSupportedException($"Unsupported Registry hive: {hive}")
            };
        }

        #endregion Helper

        /// <summary>
        /// Cancels and waits for the worker before releasing the token source, while the worker
        /// closes its own keys in its finally block.
        /// </summary>
        public void Dispose()
        {
            Stop();
            this._cts?.Dispose();
        }
    }

    /// <summary>
    /// Describes one value's change. OldValue is null for Created, and NewValue is null for
    /// Deleted.
    /// </summary>
    public class WindowsRegistryValueItem
    {
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public WindowsRegistryActionType Action { get; set; }
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>
    /// KeyPath is the configured subkey path, relative to the hive.
    /// </summary>
    public class WindowsRegistryKeyChangedEventArgs : EventArgs
    {
        public string KeyPath { get; set; } = string.Empty;
        public List<WindowsRegistryValueItem> RegistryValueItems { get; set; } = new List<WindowsRegistryValueItem>();
    }

    /// <summary>
    /// Read once by the watcher's constructor. A View of Registry32 or Registry64 selects that
    /// WOW64 branch, and any other view uses the default access flags.
    /// </summary>
    public class WindowsRegistryWatcherStartOptions
    {
        public RegistryHive Hive { get; set; }
        public RegistryView View { get; set; }
        public string SubKeyPath { get; set; } = string.Empty;
        public List<string> WatchedValueNames { get; set; } = new List<string>();
    }
}
