/*
 * Gathers device names and driver versions through WMI queries (System.Management) and prepends
 * them as text to IFrameworkContext.LogData. Callers either use AppendDriverInfo synchronously, or
 * start CollectDriverInfo on the thread pool with StartDriverQueryAsync and later pass that task
 * to FinalizeDriverInfoAsync. CollectDriverInfo calls one query method for each flag set in the
 * DriverCategory, joins their lists and keeps the first of each case-insensitive (name, version)
 * pair. AppendResults then skips entries whose lines already appear in the log. Each query method
 * swallows its own WMI errors and returns what it gathered, and several run a second query when
 * the first yields nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    public static class DriverInfoLogger
    {
        /// <summary>
        /// Selects which adapters QueryNetworkAdapters keeps: All keeps every named adapter and
        /// marks its name by classification, Wireless keeps those IsHardwareNetworkDevice accepts,
        /// and Wired keeps the rest.
        /// </summary>
        private enum NetworkFilter
        {
            All,
            Wired,
            Wireless
        }

        /// <summary>
        /// Runs CollectDriverInfo on a thread-pool thread and returns the running task without
        /// touching any context, so the WMI work can overlap other steps; pass the task to
        /// FinalizeDriverInfoAsync, which awaits it and writes the log.
        /// </summary>
        public static Task<List<(string DeviceName, string Version)>> StartDriverQueryAsync(DriverCategory category)
        {
            return Task.Run(() => CollectDriverInfo(category));
        }

        /// <summary>
        /// The category argument is used only for the line written when the list is empty; it is
        /// not checked against the category the task was started with.
        /// </summary>
        public static async Task FinalizeDriverInfoAsync(
            IFrameworkContext frameworkContext,
            Task<List<(string DeviceName, string Version)>> driverQueryTask,
            DriverCategory category)
        {
            try
            {
                // ConfigureAwait(false) lets the rest of the method, including the LogData write,
                // resume on a thread-pool thread rather than the caller's context.
                var driverEntries = await driverQueryTask.ConfigureAwait(false);
                AppendResults(frameworkContext, driverEntries, category);
            }
            catch (Exception ex)
            {
                // A faulted or cancelled query task lands here. The ary.auo.BN() text and the
                // exception message are put ahead of the existing log, so the newest message is
                // first.
                frameworkContext.LogData = ary.auo.BN() + ex.Message + Environment.NewLine + frameworkContext.LogData;
            }
        }

        /// <summary>
        /// Synchronous counterpart of the Start/Finalize pair: it runs CollectDriverInfo on the
        /// calling thread, which blocks through every WMI query the category selects, then logs the
        /// result the same way.
        /// </summary>
        public static void AppendDriverInfo(
            IFrameworkContext frameworkContext,
            DriverCategory category)
        {
            try
            {
                var entries = CollectDriverInfo(category);
                AppendResults(frameworkContext, entries, category);
            }
            catch (Exception ex)
            {
                frameworkContext.LogData = ary.auo.BN() + ex.Message + Environment.NewLine + frameworkContext.LogData;
            }
        }

        /// <summary>
        /// Writes by prepending to LogData, so the latest driver block always sits at the top of
        /// the log.
        /// </summary>
        private static void AppendResults(IFrameworkContext frameworkContext, List<(string DeviceName, string Version)> entries, DriverCategory category)
        {
            // An empty list still leaves a trace: one line with the ary.auo.Bn() text and the
            // category's enum name, put ahead of the old log.
            if (entries.Count == 0)
            {
                frameworkContext.LogData = $"{ary.auo.Bn()}{category}{Environment.NewLine}{frameworkContext.LogData}";
                return;
            }

            // A null log is treated as empty, so the first call both filters against and prepends
            // to an empty string.
            var existingLog = frameworkContext.LogData ?? string.Empty;
            // An entry is dropped only when both of its formatted lines already occur somewhere in
            // the log, each matched case-insensitively and independently of the other. For
            // example, if the log holds the name line for device X and the version line for 1.0,
            // entry (X, 1.0) is skipped, while (X, 2.0) is kept because its version line is
            // absent.
            var newEntries = entries
                .Where(e => !existingLog.Contains(ary.auo.BO() + e.DeviceName, StringComparison.OrdinalIgnoreCase) ||
                            !existingLog.Contains(ary.auo.Bo() + e.Version, StringComparison.OrdinalIgnoreCase))
                .ToList();

            // When every entry is already logged, LogData is left untouched and no empty-list line
            // is written either.
            if (newEntries.Count == 0)
                return;

            // Each entry becomes three lines: name line, version line, then a blank separator;
            // entries keep their list order.
            var newLines = new System.Text.StringBuilder();
            foreach (var entry in newEntries)
            {
                newLines.Append(ary.auo.BO() + entry.DeviceName + Environment.NewLine);
                newLines.Append(ary.auo.Bo() + entry.Version + Environment.NewLine);
                newLines.Append(Environment.NewLine);
            }

            // The new block goes before the existing text, matching the prepend order of the error
            // and empty-list lines.
            frameworkContext.LogData = $"{newLines}{existingLog}";
        }

        /// <summary>
        /// Runs one query per flag in the category, in the fixed order below, so video entries come
        /// first and touchpad entries last. Several flags can be set at once. Network together with
        /// WiredNetwork or WirelessNetwork queries the adapters twice.
        /// </summary>
        private static List<(string DeviceName, string Version)> CollectDriverInfo(DriverCategory category)
        {
            var results = new List<(string DeviceName, string Version)>();

            // Video receives its query string from ary.auo.BP() as an argument, while the other
            // methods fetch their query strings internally.
            if (category.HasFlag(DriverCategory.Video))
                results.AddRange(QueryVideoControllers(ary.auo.BP()));

            if (category.HasFlag(DriverCategory.AudioEndpoint))
                results.AddRange(QueryAudioEndpoints());

            if (category.HasFlag(DriverCategory.Network))
                results.AddRange(QueryNetworkAdapters(NetworkFilter.All));

            if (category.HasFlag(DriverCategory.WiredNetwork))
                results.AddRange(QueryNetworkAdapters(NetworkFilter.Wired));

            if (category.HasFlag(DriverCategory.WirelessNetwork))
                results.AddRange(QueryNetworkAdapters(NetworkFilter.Wireless));

            if (category.HasFlag(DriverCategory.Processor))
                results.AddRange(QueryProcessorDrivers());

            if (category.HasFlag(DriverCategory.Battery))
                results.AddRange(QueryBatteryDrivers());

            if (category.HasFlag(DriverCategory.Webcam))
                results.AddRange(QueryWebcamDrivers());

            if (category.HasFlag(DriverCategory.Sensor))
                results.AddRange(QuerySensorDrivers());

            if (category.HasFlag(DriverCategory.NPU))
                results.AddRange(QueryNpuDrivers());

            if (category.HasFlag(DriverCategory.Keyboard))
                results.AddRange(QueryKeyboardDrivers());

            if (category.HasFlag(DriverCategory.Mouse))
                results.AddRange(QueryMouseDrivers());

            if (category.HasFlag(DriverCategory.Touchpad))
                results.AddRange(QueryTouchpadDrivers());

            // Removes repeats across and within queries by grouping on lowercased name and version
            // and keeping the first occurrence. For example, (GPU, 1.0) and (gpu, 1.0) collapse to
            // the first one seen, while (GPU, 1.1) stays.
            return results
                .GroupBy(e => (e.DeviceName.ToLowerInvariant(), e.Version.ToLowerInvariant()))
                .Select(g => g.First())
                .ToList();
        }

        /// <summary>
        /// Keeps only endpoints whose trimmed name contains the ary.auo.Bq() or ary.auo.BR() text,
        /// case-insensitively; objects with no name are skipped.
        /// </summary>
        private static List<(string DeviceName, string Version)> QueryAudioEndpoints()
        {
            var results = new List<(string DeviceName, string Version)>();
            try
            {
                var query = ary.auo.Bp();

                using var searcher = new ManagementObjectSearcher(query);
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    var deviceName = device?[ary.auo.BQ()]?.ToString()?.Trim();
                    // A missing or null property value falls back to ary.auo.aL(); a property that
                    // is present but blank stays blank after Trim.
                    var
           version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();

                    if (string.IsNullOrWhiteSpace(deviceName))
                    {
                        // Each ManagementObject is disposed as soon as it is read, including on
                        // this skip path, rather than being left to the collection's disposal.
                        device?.Dispose();
                        continue;
                    }

                    if (deviceName.Contains(ary.auo.Bq(), StringComparison.OrdinalIgnoreCase) ||
                        deviceName.Contains(ary.auo.BR(), StringComparison.OrdinalIgnoreCase))
                    {
                        results.Add((deviceName, version));
                    }
                    device?.Dispose();
                }
            }
            catch { }

            // Any WMI failure is swallowed by the catch above, and the entries gathered before it
            // are returned, possibly none.
            return results;
        }

        /// <summary>
        /// Reads names and versions from the ary.auo.Br() query. Only when that yields no named
        /// device, whether it found none or threw, does it run the ary.auo.BS() query as a second
        /// source.
        /// </summary>
        private static List<(string DeviceName, string Version)> QueryMouseDrivers()
        {
            var results = new List<(string DeviceName, string Version)>();
            try
            {
                using var searcher = new ManagementObjectSearcher(ary.auo.Br());
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    var deviceName = device?[ary.auo.BQ()]?.ToString()?.Trim();
                    var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();

                    if (!string.IsNullOrWhiteSpace(deviceName))
                    {
                        results.Add((deviceName, version));
                    }
                    device?.Dispose();
                }
            }
            catch { }

            // Fallback
            if (results.Count == 0)
            {
                try
                {
                    using var searcher = new ManagementObjectSearcher(ary.auo.BS());
                    using var collection = searcher.Get();
                    foreach (var device in collection)
                    {
                        var name = device?[ary.auo.BQ()]?.ToString()?.Trim();
                        var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();
                        // This name check only guards against repeats within the fallback query
                        // itself, since results is empty when this branch starts.
                        if (!string.IsNullOrWhiteSpace(name) && !results.Any(r => r.DeviceName.Equals(name, StringComparison.OrdinalIgnoreCase)))
                        {
                            results.Add((name, version));
                        }
                        device?.Dispose();
                    }
                }
                catch { }
            }

            return results;
        }

        /// <summary>
        /// Same two-stage shape as QueryMouseDrivers, with ary.auo.Bs() as the first query and
        /// ary.auo.BT() as the fallback.
        /// </summary>
        private static List<(string DeviceName, string Version)> QueryTouchpadDrivers()
        {
            var results = new List<(string DeviceName, string Version)>();
            try
            {
                using var searcher = new ManagementObjectSearcher(ary.auo.Bs());
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    var deviceName = device?[ary.auo.BQ()]?.ToString()?.Trim();
                    var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();

                    if (!string.IsNullOrWhiteSpace(deviceName))
                    {
                        results.Add((deviceName, version));
                    }
                    device?.Dispose();
                }
            }
            catch { }

            // Fallback
            if (results.Count == 0)
            {
                try
                {
                    using var searcher = new ManagementObjectSearcher(ary.auo.BT());
                    using var collection = searcher.Get();
                    foreach (var device in collection)
                    {
                        var name = device?[ary.auo.BQ()]?.ToString()?.Trim();
                        var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();
                        if (!string.IsNullOrWhiteSpace(name) && !results.Any(r => r.DeviceName.Equals(name, StringComparison.OrdinalIgnoreCase)))
                        {
                            results.Add((name, version));
                        }
                        device?.Dispose();
                    }
                }
                catch { }
            }

            return results;
        }

        /// <summary>
        /// Same two-stage shape as QueryMouseDrivers, with ary.auo.Bt() as the first query and
        /// ary.auo.BU() as the fallback.
        /// </summary>
        private static List<(string DeviceName, string Version)> QueryKeyboardDrivers()
        {
            var results = new List<(string DeviceName, string Version)>();
            try
            {
                using var searcher = new ManagementObjectSearcher(ary.auo.Bt());
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    var deviceName = device?[ary.auo.BQ()]?.ToString()?.Trim();
                    var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();

                    if (!string.IsNullOrWhiteSpace(deviceName))
                    {
                        results.Add((deviceName, version));
                    }
                    device?.Dispose();
                }
            }
            catch { }

            // Fallback
            if (results.Count == 0)
            {
                try
                {
                    using var searcher = new ManagementObjectSearcher(ary.auo.BU());
                    using var collection = searcher.Get();
                    foreach (var device in collection)
                    {
                        var name = device?[ary.auo.BQ()]?.ToString()?.Trim();
                        var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();
                        if (!string.IsNullOrWhiteSpace(name) && !results.Any(r => r.DeviceName.Equals(name, StringComparison.OrdinalIgnoreCase)))
                        {
                            results.Add((name, version));
                        }
                        device?.Dispose();
                    }
                }
                catch { }
            }

            return results;
        }

        /// <summary>
        /// Same two-stage shape as QueryMouseDrivers, with ary.auo.Bu() as the first query and
        /// ary.auo.BV() as the fallback.
        /// </summary>
        private static List<(string DeviceName, string Version)> QueryBatteryDrivers()
        {
            var results = new List<(string DeviceName, string Version)>();
            try
            {
                using var searcher = new ManagementObjectSearcher(ary.auo.Bu());
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    var deviceName = device?[ary.auo.BQ()]?.ToString()?.Trim();
                    var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();

                    if (!string.IsNullOrWhiteSpace(deviceName))
                    {
                        results.Add((deviceName, version));
                    }
                    device?.Dispose();
                }
            }
            catch { }

            // Fallback
            if (results.Count == 0)
            {
                try
                {
                    using var searcher = new ManagementObjectSearcher(ary.auo.BV());
                    using var collection = searcher.Get();
                    foreach (var device in collection)
                    {
                        var name = device?[ary.auo.BQ()]?.ToString()?.Trim();
                        var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();
                        if (!string.IsNullOrWhiteSpace(name) && !results.Any(r => r.DeviceName.Equals(name, StringComparison.OrdinalIgnoreCase)))
                        {
                            results.Add((name, version));
                        }
                        device?.Dispose();
                    }
                }
                catch { }
            }

            return results;
        }

        /// <summary>
        /// Same two-stage shape as QueryMouseDrivers, with ary.auo.Bv() as the first query and
        /// ary.auo.BW() as the fallback.
        /// </summary>
        private static List<(string DeviceName, string Version)> QueryWebcamDrivers()
        {
            var results = new List<(string DeviceName, string Version)>();
            try
            {
                using var searcher = new ManagementObjectSearcher(ary.auo.Bv());
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    var deviceName = device?[ary.auo.BQ()]?.ToString()?.Trim();
                    var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();

                    if (!string.IsNullOrWhiteSpace(deviceName))
                    {
                        results.Add((deviceName, version));
                    }
                    device?.Dispose();
                }
            }
            catch { }

            // Fallback
            if (results.Count == 0)
            {
                try
                {
                    using var searcher = new ManagementObjectSearcher(ary.auo.BW());
                    using var collection = searcher.Get();
                    foreach (var device in collection)
                    {
                        var name = device?[ary.auo.BQ()]?.ToString()?.Trim();
                        var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();
                        if (!string.IsNullOrWhiteSpace(name) && !results.Any(r => r.DeviceName.Equals(name, StringComparison.OrdinalIgnoreCase)))
                        {
                            results.Add((name, version));
                        }
                        device?.Dispose();
                    }
                }
                catch { }
            }

            return results;
        }

        /// <summary>
        /// Same two-stage shape as QueryMouseDrivers, with ary.auo.Bw() as the first query and
        /// ary.auo.BX() as the fallback.
        /// </summary>
        private static List<(string DeviceName, string Version)> QuerySensorDrivers()
        {
            var results = new List<(string DeviceName, string Version)>();
            try
            {
                using var searcher = new ManagementObjectSearcher(ary.auo.Bw());
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    var deviceName = device?[ary.auo.BQ()]?.ToString()?.Trim();
                    var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();

                    if (!string.IsNullOrWhiteSpace(deviceName))
                    {
                        results.Add((deviceName, version));
                    }
                    device?.Dispose();
                }
            }
            catch { }

            // Fallback
            if (results.Count == 0)
            {
                try
                {
                    using var searcher = new ManagementObjectSearcher(ary.auo.BX());
                    using var collection = searcher.Get();
                    foreach (var device in collection)
                    {
                        var name = device?[ary.auo.BQ()]?.ToString()?.Trim();
                        var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();
                        if (!string.IsNullOrWhiteSpace(name) && !results.Any(r => r.DeviceName.Equals(name, StringComparison.OrdinalIgnoreCase)))
                        {
                            results.Add((name, version));
                        }
                        device?.Dispose();
                    }
                }
                catch { }
            }

            return results;
        }

        /// <summary>
        /// Lists named adapters from the ary.auo.Bx() query and classifies each one with
        /// IsHardwareNetworkDevice, against a device set built once per call.
        /// </summary>
        private static List<(string DeviceName, string Version)> QueryNetworkAdapters(NetworkFilter filter)
        {
            var results = new List<(string DeviceName, string Version)>();

            try
            {
                var query = ary.auo.Bx();
                using var searcher = new ManagementObjectSearcher(query);
                using var collection = searcher.Get();

                // Cache hardware devices to filter the adapters below.
                var hardwareNetworkDevices = GetHardwareNetworkDevices();

                foreach (var device in collection)
                {
                    var deviceName = device?[ary.auo.BQ()]?.ToString()?.Trim();

                    var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();

                    if (string.IsNullOrWhiteSpace(deviceName))
                    {
                        device?.Dispose();
                        continue;
                    }

                    bool isWireless = IsHardwareNetworkDevice(deviceName, hardwareNetworkDevices);
                    // Any NetworkFilter value outside the three named ones falls to the default
                    // arm and keeps the adapter.
                    bool included = filter switch
                    {
                        NetworkFilter.All => true,
                        NetworkFilter.Wireless => isWireless,
                        NetworkFilter.Wired => !isWireless,
                        _ => true
                    };

                    if (included)
                    {
                        // Only All mode marks the name, putting ary.auo.By() before adapters that
                        // IsHardwareNetworkDevice accepts and ary.auo.BY() before the rest. The
                        // Wired and Wireless lists keep the bare name.
                        var prefix = filter == NetworkFilter.All
                            ? (isWireless ? ary.auo.By() : ary.auo.BY())
                            : string.Empty;
                        results.Add((prefix + deviceName, version));
                    }
                    device?.Dispose();
                }
            }
            catch { }

            return results;
        }

        /// <summary>
        /// Returns the names of devices whose driver class or hardware ID marks them as
        /// hardware network adapters.
        /// </summary>
        private static HashSet<string> GetHardwareNetworkDevices()
        {
            // The set compares names case-insensitively, so the exact-match test in
            // IsHardwareNetworkDevice ignores case.
            var result = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                using var searcher = new ManagementObjectSearcher(ary.auo.BZ());
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    var friendlyName = device?[ary.auo.S()]?.ToString()?.Trim();
                    // A missing device ID becomes an empty string so the Contains calls below
                    // never see null. A missing driver class stays null and simply fails the
                    // equality test.
                    var deviceId     = device?[ary.auo.Bz()]?.ToString() ?? string.Empty;
                    var driverClass  = device?[ary.auo.bA()]?.ToString();

                    if (string.IsNullOrWhiteSpace(friendlyName))
                    {
                        device?.Dispose();
                        continue;
                    }

                    // The driver class is compared with == (ordinal, case-sensitive), whereas the
                    // ID tests ignore case; any one of the three checks is enough.
                    if (driverClass == ary.auo.ba() ||
                        deviceId.Contains(ary.auo.bB(), StringComparison.OrdinalIgnoreCase) ||
                        deviceId.Contains(ary.auo.bb(), StringComparison.OrdinalIgnoreCase))
                    {
                        result.Add(friendlyName);
                    }

                    device?.Dispose();
                }
            }
            catch { }

            // On failure the set holds whatever was added before it, possibly nothing, which
            // leaves the keyword test in IsHardwareNetworkDevice as the only classifier for the
            // names it lacks.
            return result;
        }

        private static bool IsHardwareNetworkDevice(string adapterName, HashSet<string> hardwareDevices)
        {
            // Exact match against the hardware device names.
            if (hardwareDevices.Contains(adapterName))
                return true;

            // Keyword fallback for cases where names diverge slightly.
            var lower = adapterName.ToLowerInvariant();
            // These Contains calls are ordinal, so each ary.auo keyword is matched as returned
            // against the lowercased name, with no further case folding.
            return lower.Contains(ary.auo.bC()) ||
                   lower.Contains(ary.auo.bc()) ||
                   lower.Contains(ary.auo.bD()) ||
                   lower.Contains(ary.auo.bd()) ||
                   lower.Contains(ary.auo.bE()) ||
                   lower.Contains(ary.auo.be());
        }

        /// <summary>
        /// Single query with no fallback: reads the ary.auo.bF() results and keeps every named
        /// device.
        /// </summary>
        private static List<(string DeviceName, string Version)> QueryNpuDrivers()
        {
            var results = new List<(string DeviceName, string Version)>();
            try
            {
                using var searcher = new ManagementObjectSearcher(ary.auo.bF());
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    var deviceName = device?[ary.auo.BQ()]?.ToString()?.Trim();
                    var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();

                    if (!string.IsNullOrWhiteSpace(deviceName))
                    {
                        results.Add((deviceName, version));
                    }
                    device?.Dispose();
                }
            }
            catch { }

            return results;
        }

        /// <summary>
        /// Merges two WMI sources. The first, ary.auo.bf(), supplies names from property S() and
        /// versions from bG(). The second, ary.auo.bg(), supplies driver entries that either update
        /// a matching first-pass entry's version or are appended.
        /// </summary>
        private static List<(string DeviceName, string Version)> QueryProcessorDrivers()
        {
            var results = new List<(string DeviceName, string Version)>();
            try
            {
                using var searcher = new ManagementObjectSearcher(ary.auo.bf());
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    var deviceName = device?[ary.auo.S()]?.ToString()?.Trim();
                    var version = device?[ary.auo.bG()]?.ToString()?.Trim() ?? ary.auo.aL();
                    if (!string.IsNullOrWhiteSpace(deviceName))
                    {
                        results.Add((deviceName, version));
                    }
                    device?.Dispose();
                }
            }
            catch { }

            // Runs whatever the first query's outcome; if it fails, whatever the first query
            // produced is kept.
            try
            {
                using var searcher = new ManagementObjectSearcher(ary.auo.bg());
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    var deviceName = device?[ary.auo.BQ()]?.ToString()?.Trim();
                    var version = device?[ary.auo.u()]?.ToString()?.Trim();

                    // Entries without a version are skipped entirely here, unlike the first pass
                    // and the other methods, which fall back to ary.auo.aL().
                    if (!string.IsNullOrWhiteSpace(deviceName) && !string.IsNullOrWhiteSpace(version))
                    {
                        // Names match when either contains the other, case-insensitively, and only
                        // the first such entry is updated, keeping its name and replacing the
                        // version. For example, first-pass (Proc Model 9, 1.0) plus a driver named
                        // Proc Model with version 2.5 gives (Proc Model 9, 2.5).
                        var existingIndex = results.FindIndex(r => r.DeviceName.Contains(deviceName, StringComparison.OrdinalIgnoreCase) || deviceName.Contains(r.DeviceName, StringComparison.OrdinalIgnoreCase));
                        if (existingIndex >= 0)
                        {
                            results[existingIndex] = (results[existingIndex].DeviceName, version);
                        }
                        else
                        {
                            results.Add((deviceName, version));
                        }
                    }
                    device?.Dispose();
                }
            }
            catch { }

            return results;
        }

        /// <summary>
        /// Runs the given query and keeps each named object, reading the name from property S()
        /// rather than the BQ() property used by most other methods.
        /// </summary>
        private static List<(string DeviceName, string Version)> QueryVideoControllers(string query)
        {
            var results = new List<(string DeviceName, string Version)>();
            try
            {
                using var searcher = new ManagementObjectSearcher(query);
                using var collection = searcher.Get();
                foreach (var device in collection)
                {
                    string deviceName = device?[ary.auo.S()]?.ToString()?.Trim();

                    var version = device?[ary.auo.u()]?.ToString()?.Trim() ?? ary.auo.aL();

                    if (!string.IsNullOrWhiteSpace(deviceName))
                    {
                        results.Add((deviceName, version));
                    }
                    device?.Dispose();
                }
            }
            catch { }

            return results;
        }
    }
}
