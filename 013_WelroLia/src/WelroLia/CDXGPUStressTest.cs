/*
 * Runs a CDX GPU stress diagnostic against one chosen video adapter and folds its results into
 * FrameworkContext.LogData. The constructor takes a single snapshot of the video controllers.
 * ExPreInstall checks prerequisites and that a usable controller exists. ExExecute then picks a
 * target: the only adapter; on notebooks the one with most VRAM; otherwise the adapter behind an
 * active HDMI or external DisplayPort output, found through the Windows DisplayConfig API, or else
 * the one with least VRAM. It maps the instance name to a duration, runs PreFlight, Execute and
 * PostFlight in that order, then awaits driver information and rewrites the stress result JSON in
 * the log. The rest supplies localized tool text and resolves the current culture to a supported
 * language.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Localization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Per-run state (_cancellationToken, _dataContext, _eventContext) is replaced at the start of
    /// every ExExecute call. The controller snapshot and the single diagnostic object live as long
    /// as the instance and are reused across runs.
    /// </summary>
    public class CDXGPUStressTest : CDXToolWrapperBase
    {
        /// <summary>
        /// Tool identifier taken from the injected guid provider under this class's type name and
        /// exposed through Id.
        /// </summary>
        private readonly Guid id;
        private readonly GPUStressDiagnostic _diagnostic;
        /// <summary>
        /// Snapshot of the system's video controllers, taken once in the constructor. Every
        /// selection and mapping method filters this same list, so adapters that appear later are
        /// not seen by this instance.
        /// </summary>
        private readonly List<CIMV2.Win32_VideoController> _videoControllers;
        /// <summary>
        /// True for any computer type other than Notebook, so an unrecognized type takes the
        /// desktop branch in SelectTargetGpuName.
        /// </summary>
        private readonly bool _isDesktop;

        // Instance-to-stress-duration mapping, keyed case-insensitively by instance name.
        private static readonly Dictionary<string, int> InstanceStressSeconds =
            new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
            {
                { "STRESSPREP", 60 },
                { "STRESSAB", 180 },
                { "STRESSFINAL", 900 },
            };

        // Resolves an instance name (case-insensitive) to its stress duration in seconds,
        // falling back to the supplied default when the instance isn't recognised.
        private static int ResolveStressSeconds(string instance, int fallback)
        {
            // Null, empty or whitespace-only instances skip both the table lookup and the numeric
            // parse and return the fallback unchanged.
            if (string.IsNullOrWhiteSpace(instance)) return fallback;
            int seconds;
            // Trimming plus the table's case-insensitive comparer makes " stressab " match
            // STRESSAB and return 180.
            if (InstanceStressSeconds.TryGetValue(instance.Trim(), out seconds)) return seconds;

            // Otherwise try a leading numeric duration.
            var tokens = instance.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Only the first space-separated token is parsed, so "120 extended" yields 120 while
            // "extended 120" yields the fallback. Any value int.TryParse accepts is returned as
            // is.
            if (tokens.Length > 0 && int.TryParse(tokens[0], out int parsed)) return parsed;

            return fallback;
        }
        /// <summary>
        /// Fallback duration passed to ResolveStressSeconds when the instance matches neither a
        /// known name nor a leading number.
        /// </summary>
        public int StressSeconds { get; set; } = 60;

        /// <summary>
        /// Copied into the device identifier's DisplayWindow setting on every run; being const, it
        /// cannot differ between instances.
        /// </summary>
        public const bool DisplayWindow = false;

        /// <summary>
        /// Flag for GetDisplayConfigBufferSizes and QueryDisplayConfig that limits results to
        /// display paths that are currently active.
        /// </summary>
        private const uint QDC_ONLY_ACTIVE_PATHS = 0x00000002;
        private const int ERROR_SUCCESS = 0;
        /// <summary>
        /// Title that TerminatePauseWindow passes to FindWindow; it must match the window's title
        /// text for the window to be found.
        /// </summary>
        private const string GlfwWindowTitle = "GPU Stress Test";
        private const string GpuDataPrefix = "GpuData:";
        /// <summary>
        /// Message that ExCancel writes into the log block through AppendLogData.
        /// </summary>
        private const string CancellationLogHeader = "GPU Stress Test was cancelled.";

        /// <summary>
        /// All hardware facts are read here once: the controller list and whether the machine is a
        /// notebook. A new instance is needed to reflect hardware changes.
        /// </summary>
        public CDXGPUStressTest(IToolGuids guids, IHpProductFamily hpProductFamily)
        {
            id = guids.GetGuid(GetType().Name);
            _videoControllers = CIMV2.Win32_VideoControllers.GetInstances().ToList();
            _diagnostic = new GPUStressDiagnostic();
            _isDesktop = hpProductFamily.ComputerType != HPComputerType.Notebook;
        }

        public override Guid Id { get { return id; } }

        public override List<string> Instances
        {
            // A new list is built on each read. The three names are exactly the keys of
            // InstanceStressSeconds, so each listed instance resolves to a fixed 60, 180 or 900
            // seconds.
            get { return new List<string> { "STRESSPREP", "STRESSAB", "STRESSFINAL" }; }
        }

        /// <summary>
        /// A null controller or null name is compared as an empty string instead of throwing. The
        /// string-table text is matched anywhere in the name, ignoring case.
        /// </summary>
        private static bool IsSoftwareEmulator(CIMV2.Win32_VideoController controller) =>
            (controller?.Name ?? string.Empty).Contains(StringTable.GetString3(), StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Drops controllers with a null name and those IsSoftwareEmulator flags. The filtered list
        /// is rebuilt from the constructor snapshot on each call and is shared by every selection
        /// method and ExPreInstall.
        /// </summary>
        private List<CIMV2.Win32_VideoController> GetAssignableVideoControllers() =>
            _videoControllers.Where(c => c.Name != null && !IsSoftwareEmulator(c)).ToList();

        /// <summary>
        /// Picks the name with the most AdapterRAM, limiting the field to discrete adapters when at
        /// least one exists. Example: integrated 2 GB, discrete 4 GB and discrete 8 GB gives the 8
        /// GB discrete adapter; with only integrated adapters, the largest of them wins. Equal RAM
        /// is settled by name in ascending order, ignoring case. Returns an empty string when
        /// filtering leaves nothing.
        /// </summary>
        public string GetGpuWithHighestVram()
        {
            var assignableControllers = GetAssignableVideoControllers();
            if (assignableControllers.Count == 0)
            {
                TextLogging.Warning("No Win32_VideoController instances available; skipping GPU selection");
                return string.Empty;
            }

            // Prefer discrete GPUs when any are present, fall back to all GPUs if none.
            var discrete = assignableControllers.Where(c => c.IsDiscreteGraphics()).ToList();
            var candidates = discrete.Count > 0 ? discrete : assignableControllers;

            // First() cannot throw here: the zero-count case returned above, and candidates is
            // either the non-empty discrete list or the non-empty full list.
            var gpu = candidates
                .OrderByDescending(c => c.AdapterRAM)
                .ThenByDescending(c => c.IsDiscreteGraphics())
                .ThenBy(c => c.Name, StringComparer.OrdinalIgnoreCase)
                .First();

            TextLogging.Verbose($"Selected GPU with highest VRAM: '{gpu.Name}' (VRAM={gpu.AdapterRAM} bytes, discrete={gpu.IsDiscreteGraphics()}, candidates={candidates.Count})");
            return gpu.Name ?? string.Empty;
        }

        /// <summary>
        /// Picks the adapter with the least AdapterRAM across all assignable adapters, without the
        /// discrete-only preference used by GetGpuWithHighestVram. On equal RAM a non-discrete
        /// adapter sorts first because false orders before true, and names break any remaining tie.
        /// Example: integrated 2 GB and discrete 2 GB gives the integrated adapter.
        /// </summary>
        public string GetGpuWithLowestVram()
        {
            var assignableControllers = GetAssignableVideoControllers();
            if (assignableControllers.Count == 0)
            {
                TextLogging.Warning("No Win32_VideoController instances available; skipping GPU selection");
                return string.Empty;
            }

            var gpu = assignableControllers
                .OrderBy(c => c.AdapterRAM)
                .ThenBy(c => c.IsDiscreteGraphics())
                .ThenBy(c => c.Name, StringComparer.OrdinalIgnoreCase)
                .First();

            TextLogging.Verbose($"Selected GPU with lowest VRAM: '{gpu.Name}' (VRAM={gpu.AdapterRAM} bytes, discrete={gpu.IsDiscreteGraphics()})");
            return gpu.Name ?? string.Empty;
        }

        /// <summary>
        /// Decides which adapter name the diagnostic receives. With no assignable adapters, every
        /// branch ends in an empty string: the VRAM pickers return empty, and IdentifyDisplayGpu
        /// cannot match any controller. ExExecute treats that empty name as "no target".
        /// </summary>
        private string SelectTargetGpuName()
        {
            var assignableControllers = GetAssignableVideoControllers();

            // Single GPU
            if (assignableControllers.Count == 1)
            {
                string singleName = assignableControllers[0].Name ?? string.Empty;
                TextLogging.Verbose($"Single GPU in system: '{singleName}'");
                return singleName;
            }

            // Laptop multi-GPU: target the GPU with the highest VRAM.
            if (_isDesktop is false)
            {
                return GetGpuWithHighestVram();
            }

            // Desktop multi-GPU: need to determine which GPU is driving an active display.
            var displayA = IdentifyDisplayGpu();
            // IdentifyDisplayGpu returns null instead of throwing on any failure, so this check
            // also covers API errors and unmatched adapters.
            if (!string.IsNullOrWhiteSpace(displayA))
            {
                TextLogging.Verbose($"Targeting GPU driving the active display: '{displayA}'");
                return displayA;
            }

            // Fallback to the GPU with the lowest VRAM if we can't identify the display GPU
            TextLogging.Verbose("Unable to identify a display-driving GPU; falling back to the GPU with the lowest VRAM");
            return GetGpuWithLowestVram();
        }

        // Probes HDMI/DisplayPort target outputs via DisplayConfig and resolves the connected adapter's device instance path.
        private string IdentifyDisplayGpu()
        {
            // Every failure path yields null, including exceptions from the native calls or from
            // marshaling, so the caller can fall back to VRAM-based selection.
            try
            {
                // Two-step Win32 pattern: ask for the array sizes first, then allocate managed
                // arrays of exactly that length for QueryDisplayConfig to fill. Zero active paths
                // ends the search early.
                int getNumPathsResult = GetDisplayConfigBufferSizes(QDC_ONLY_ACTIVE_PATHS, out uint numPathArrayElements, out uint numModeInfoArrayElements);
                if (getNumPathsResult != ERROR_SUCCESS || numPathArrayElements == 0)
                {
                    TextLogging.Verbose("GetDisplayConfigBufferSizes failed or returned 0 paths");
                    return null;
                }

                var pathArray = new PathInfo[numPathArrayElements];
                // Mode entries are allocated because the API writes them alongside the paths,
                // although only the path array is inspected afterwards.
                var modeInfoArray = new ModeInfoBuffer[numModeInfoArrayElements];

                // The counts are passed by ref and the call may lower them to the number actually
                // written. That is why the loop below reads numPathArrayElements after this call
                // rather than the array length.
                int queryStatus = QueryDisplayConfig(
                    QDC_ONLY_ACTIVE_PATHS,
                    ref numPathArrayElements,
                    pathArray,
                    ref numModeInfoArrayElements,
                    modeInfoArray,
                    IntPtr.Zero);

                // A nonzero status ends the search with null and is logged at warning level,
                // unlike the sizing failure above, which is only verbose.
                if (queryStatus != ERROR_SUCCESS)
                {
                    TextLogging.Warning($"QueryDisplayConfig failed (rc={queryStatus})");
                    return null;
                }

                // Paths are scanned in the order the API returns them, and the first one that maps
                // to a known controller wins. With two external monitors on different adapters,
                // the adapter of the earlier path is chosen.
                for (int i = 0; i < numPathArrayElements; i++)
                {
                    var targetInfo = pathArray[i].targetInfo;

                    // Only HDMI and external DisplayPort outputs count. Internal panels (LVDS,
                    // embedded DisplayPort, Internal) and connectors such as DVI or HD15 are
                    // skipped even when active.
                    if (targetInfo.outputTechnology != OutputTechnology.HDMI
                        && targetInfo.outputTechnology != OutputTechnology.DisplayPortExternal)
                    {
                        continue;
                    }

                    // A path carries only the adapter LUID, so a second query turns it into a
                    // device path that can be compared with PNPDeviceID.
                    string adapterDevicePath = GetAdapterDevicePath(targetInfo.adapterId);
                    // An empty path means the name query failed for this adapter; the next path is
                    // tried instead of giving up.
                    if (string.IsNullOrWhiteSpace(adapterDevicePath))
                    {
                        continue;
                    }

                    TextLogging.Verbose($"Active target connector detected (tech={targetInfo.outputTechnology}, adapter='{adapterDevicePath}')");

                    // A null result means no controller matched this adapter, and the loop
                    // continues with the remaining paths.
                    string gpuName = MapAdapterDevicePathToVideoController(adapterDevicePath);
                    if (!string.IsNullOrWhiteSpace(gpuName))
                    {
                        return gpuName;
                    }
                }

                TextLogging.Verbose("No active HDMI/DisplayPort target outputs resolved to a known GPU");
                return null;
            }
            catch (Exception ex)
            {
                TextLogging.Warning($"DisplayConfig enumeration failed: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Fills an adapter-name request for the given LUID and returns the adapter's device path.
        /// Returns an empty string when the call reports a nonzero status.
        /// </summary>
        private static string GetAdapterDevicePath(AdapterLuid adapterId)
        {
            var deviceName = new AdapterNameInfo();
            deviceName.header.type = DISPLAYCONFIG_DEVICE_INFO_GET_ADAPTER_NAME;
            // The size field describes the entire request packet, including the 128-character path
            // buffer, because the API reads it to learn the request's extent.
            deviceName.header.size = (uint)Marshal.SizeOf(typeof(AdapterNameInfo));
            deviceName.header.adapterId = adapterId;
            // Zero, because the adapter-name request addresses the adapter itself rather than a
            // source or target on it.
            deviceName.header.id = 0;

            int status = DisplayConfigGetDeviceInfo(ref deviceName);

            if (status != ERROR_SUCCESS)
            {
                TextLogging.Verbose($"DisplayConfigGetDeviceInfo(ADAPTER_NAME) failed (rc={status})");
                return string.Empty;
            }

            return deviceName.adapterDevicePath ?? string.Empty;
        }

        /// <summary>
        /// Matches a DisplayConfig adapter path to a controller name in two passes: an exact
        /// comparison with the normalized path, then substring tests in both spellings. Example:
        /// \\?\PCI#VEN_1234&amp;DEV_5678#4&amp;1A2B&amp;0&amp;0008#{guid} normalizes to
        /// PCI\VEN_1234&amp;DEV_5678\4&amp;1A2B&amp;0&amp;0008\, keeping the separator that stood
        /// before the brace. A PNPDeviceID of PCI\VEN_1234&amp;DEV_5678\4&amp;1A2B&amp;0&amp;0008
        /// therefore fails the exact pass but is found by the contains pass.
        /// </summary>
        private string MapAdapterDevicePathToVideoController(string adapterDevicePath)
        {
            // DisplayConfig keeps the PCI routing identity, while Win32_VideoController exposes PNPDeviceID.
            string normalized = NormalizeAdapterDevicePath(adapterDevicePath);

            foreach (var controller in GetAssignableVideoControllers())
            {
                // Controllers without a PNP ID or a name cannot be compared or returned, so both
                // passes skip them.
                if (string.IsNullOrWhiteSpace(controller.PNPDeviceID) || string.IsNullOrWhiteSpace(controller.Name))
                {
                    continue;
                }

                // The exact, case-insensitive comparison runs as a full pass first, so an exact
                // match anywhere in the list beats a controller whose ID merely appears inside the
                // path.
                if (string.Equals(normalized, controller.PNPDeviceID, StringComparison.OrdinalIgnoreCase))
                {
                    TextLogging.Verbose($"Matched adapter to video controller '{controller.Name}'");
                    return controller.Name;
                }
            }

            foreach (var controller in GetAssignableVideoControllers())
            {
                if (string.IsNullOrWhiteSpace(controller.PNPDeviceID) || string.IsNullOrWhiteSpace(controller.Name))
                {
                    continue;
                }

                // The PNP ID is also turned back into '#' form so it can be searched for directly
                // in the raw, un-normalized device path.
                string normalizedPnpForContains = controller.PNPDeviceID.Replace('\\', '#');
                // Containment in either spelling counts as a match, and the first controller in
                // snapshot order that satisfies it is returned.
                if (normalized.Contains(controller.PNPDeviceID, StringComparison.OrdinalIgnoreCase)
                    || adapterDevicePath.Contains(normalizedPnpForContains, StringComparison.OrdinalIgnoreCase))
                {
                    TextLogging.Verbose($"Matched adapter to video controller '{controller.Name}' (subset)");
                    return controller.Name;
                }
            }

            TextLogging.Verbose($"Could not match adapter device path '{adapterDevicePath}' to any video controller");
            // Null signals no match. IdentifyDisplayGpu treats null and empty alike through
            // IsNullOrWhiteSpace.
            return null;
        }

        /// <summary>
        /// Converts a DisplayConfig device interface path toward PNP device ID form. It drops the
        /// \\?\ prefix, cuts everything from the first '{' (the interface class GUID), and turns
        /// '#' separators into backslashes.
        /// </summary>
        private static string NormalizeAdapterDevicePath(string adapterDevicePath)
        {
            string normalized = adapterDevicePath;
            if (normalized.StartsWith(@"\\?\", StringComparison.Ordinal))
            {
                // Four characters is the length of the \\?\ prefix itself.
                normalized = normalized.Substring(4);
            }

            int interfaceGuidStart = normalized.IndexOf("{", StringComparison.Ordinal);
            // The test is greater than zero rather than zero or more: a brace at position 0 would
            // leave nothing. The string is kept whole in that case and when no brace exists.
            if (interfaceGuidStart > 0)
            {
                normalized = normalized.Substring(0, interfaceGuidStart);
            }

            return normalized.Replace('#', '\\');
        }

        /// <summary>
        /// Gates execution. It returns false when the CDX prerequisites for GPUStressDiagnostic are
        /// missing or when filtering leaves no assignable controller, logging a warning in each
        /// case.
        /// </summary>
        public override bool ExPreInstall()
        {
            // Verify only the GPUStress CDX prerequisites here.
            if (!CachedCDXInfo.AreCDXPrerequisitesMet<GPUStressDiagnostic>())
            {
                TextLogging.Warning("GPUStress CDX prerequisites are not met; aborting execution");
                return false;
            }

            // Uses the same filter as target selection, so a machine whose only adapters are all
            // excluded fails here rather than during the run.
            if (GetAssignableVideoControllers().Count == 0)
            {
                TextLogging.Warning("No Win32_VideoController instances available; cannot select GPU for stress test");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds one log block to FrameworkContext.LogData: two string-table header parts, the given
        /// message and a UTC timestamp. When LogData already contains the first header part,
        /// nothing is added, so whichever of ExCancel, ExAbort or the catch in ExExecute runs first
        /// supplies the only block. Errors are logged and swallowed, so cancel and abort handling
        /// continue.
        /// </summary>
        private void AppendLogData(string cdxExecutionLog)
        {
            try
            {
                // The timestamp is UTC, formatted to milliseconds with a trailing Z.
                string additionalLogText = $"{StringTable.GetString38()}{Environment.NewLine}{StringTable.GetString39()}{cdxExecutionLog}{Environment.NewLine}timeSinceQPCZero={DateTime.UtcNow:yyyy-MM-ddTHH:mm:ss.fffZ}";

                if (string.IsNullOrWhiteSpace(FrameworkContext.LogData))
                {
                    FrameworkContext.LogData = additionalLogText;
                }
                else if (!FrameworkContext.LogData.Contains(StringTable.GetString38(), StringComparison.OrdinalIgnoreCase))
                {
                    FrameworkContext.LogData = FrameworkContext.LogData + Environment.NewLine + Environment.NewLine + additionalLogText;
                }
            }
            catch (Exception ex)
            {
                TextLogging.Error($"Error appending CDX log data: {ex.Message}");
            }
        }

        /// <summary>
        /// Rewrites the stress result section in FrameworkContext.LogData after a run. A
        /// string-table pattern locates it, its first capture group is parsed as JSON, and four
        /// integer counters decide the outcome. All four at zero replace the whole match with a
        /// string-table text and trim the log; any nonzero counter replaces it with a string-table
        /// prefix plus the same JSON, indented.
        /// </summary>
        private void CleanupStressLogData()
        {
            if (string.IsNullOrEmpty(FrameworkContext.LogData))
            {
                return;
            }

            // Singleline lets '.' cross line breaks, so a JSON body spread over several lines is
            // captured. Only the first match is examined, but Replace below swaps every identical
            // occurrence of its text.
            var match = Regex.Match(
                FrameworkContext.LogData,
                StringTable.GetString43(),
                RegexOptions.Singleline);

            if (!match.Success)
            {
                return;
            }

            try
            {
                // Invalid JSON, or counter values that cannot be read as int, throw here and land
                // in the catch, leaving LogData as it was.
                var jsonObj = JObject.Parse(match.Groups[1].Value);
                int totalErrors = jsonObj.Value<int>(StringTable.GetString44());
                int frameTimeOutliers = jsonObj.Value<int>(StringTable.GetString45());
                int deviceRemoved = jsonObj.Value<int>(StringTable.GetString46());
                int deviceReset = jsonObj.Value<int>(StringTable.GetString47());

                // Example: counters 0, 0, 0, 0 take this branch; 0, 3, 0, 0 keeps the details in
                // indented form.
                if (totalErrors == 0 && frameTimeOutliers == 0 && deviceRemoved == 0 && deviceReset == 0)
                {
                    FrameworkContext.LogData = FrameworkContext.LogData.Replace(match.Value, StringTable.GetString48()).Trim();
                    TextLogging.Verbose("No errors found; stress results were cleaned");
                }
                else
                {
                    string formattedJson = jsonObj.ToString(Formatting.Indented);
                    FrameworkContext.LogData = FrameworkContext.LogData.Replace(match.Value, StringTable.GetString50() + formattedJson);
                }
            }
            catch (Exception ex)
            {
                TextLogging.Error($"Error cleaning stress result JSON: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns the element counts needed for the path and mode arrays; a nonzero return is a
        /// Win32 error code, compared against ERROR_SUCCESS.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetDisplayConfigBufferSizes(uint flags, out uint numPathArrayElements, out uint numModeInfoArrayElements);

        /// <summary>
        /// Fills caller-allocated path and mode arrays; [Out] makes the marshaler copy the native
        /// results back into the managed arrays.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int QueryDisplayConfig(
            uint flags,
            ref uint numPathArrayElements,
            [Out] PathInfo[] pathArray,
            ref uint numModeInfoArrayElements,
            [Out] ModeInfoBuffer[] modeInfoArray,
            IntPtr currentTopologyId);

        /// <summary>
        /// The Unicode charset makes the 128-character path buffer in AdapterNameInfo marshal as
        /// UTF-16.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int DisplayConfigGetDeviceInfo(ref AdapterNameInfo requestPacket);

        /// <summary>
        /// Locally unique adapter identifier split into two halves. It links each display path to
        /// the adapter that drives it and is passed back unchanged in the device-info request.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct AdapterLuid
        {
            public uint LowPart;
            public int HighPart;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct Ratio
        {
            public uint Numerator;
            public uint Denominator;
        }

        /// <summary>
        /// Connector types as reported in TargetInfo.outputTechnology, backed by uint so the field
        /// marshals at its native four-byte size. IdentifyDisplayGpu only looks at HDMI and
        /// DisplayPortExternal.
        /// </summary>
        private enum OutputTechnology : uint
        {
            HD15 = 0x00000000u,
            SVideo = 0x00000001u,
            CompositeVideo = 0x00000002u,
            ComponentVideo = 0x00000003u,
            DVI = 0x00000004u,
            HDMI = 0x00000005u,
            LVDS = 0x00000006u,
            DJpn = 0x00000008u,
            SDI = 0x00000009u,
            DisplayPortExternal = 0x0000000Au,
            DisplayPortEmbedded = 0x0000000Bu,
            UDIExternal = 0x0000000Cu,
            UDIEmbedded = 0x0000000Du,
            SDTVDONGLE = 0x0000000Eu,
            Miracast = 0x0000000Fu,
            Internal = 0x80000000u,
            Other = 0xFFFFFFFFu
        }

        /// <summary>
        /// Source half of a path. It is not read here, but it must be present at its native size so
        /// that targetInfo sits at the right offset within PathInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SourceInfo
        {
            public AdapterLuid adapterId;
            public uint id;
            public uint modeInfoIdx;
            public uint statusFlags;
        }

        /// <summary>
        /// Field order and types mirror the native target info, so sequential marshaling places
        /// each value at its native offset. Reordering or resizing any field shifts every field
        /// after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct TargetInfo
        {
            public AdapterLuid adapterId;
            public uint id;
            public uint modeInfoIdx;
            public OutputTechnology outputTechnology;
            public uint rotation;
            public uint scaling;
            public Ratio refreshRate;
            public uint scanLineOrdering;
            /// <summary>
            /// Marshaled as a four-byte Win32 BOOL, matching the native field width.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool targetAvailable;
            public uint statusFlags;
        }

        /// <summary>
        /// One active source-to-target connection as returned by QueryDisplayConfig; only
        /// targetInfo is read here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PathInfo
        {
            public SourceInfo sourceInfo;
            public TargetInfo targetInfo;
            public uint flags;
        }

        /// <summary>
        /// Each mode entry is carried as a fixed 64-byte block, so the managed array has the
        /// element size the API writes into. The bytes are never interpreted here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ModeInfoBuffer
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] modeInfoData;
        }

        /// <summary>
        /// Common header of DisplayConfigGetDeviceInfo requests: type selects the query, size
        /// covers the whole packet, and adapterId with id name the object being asked about.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DeviceInfoHeader
        {
            public uint type;
            public uint size;
            public AdapterLuid adapterId;
            public uint id;
        }

        /// <summary>
        /// Request type for the adapter device path query, written into the header by
        /// GetAdapterDevicePath.
        /// </summary>
        private const uint DISPLAYCONFIG_DEVICE_INFO_GET_ADAPTER_NAME = 4;

        /// <summary>
        /// Request packet for the adapter-name query: the header followed by an inline
        /// wide-character buffer that the API fills with the device path.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct AdapterNameInfo
        {
            public DeviceInfoHeader header;

            /// <summary>
            /// ByValTStr with the Unicode charset embeds 128 UTF-16 characters in the struct. On
            /// return the marshaler reads the string up to its terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string adapterDevicePath;
        }

        /// <summary>
        /// Per-run contexts passed to Execute. Both are replaced at the start of every ExExecute,
        /// so a handler subscribed to an earlier event context is not carried over.
        /// </summary>
        private CDXGPUExecutionDataContext _dataContext;
        private CDXExecutionEventContext _eventContext;

        /// <summary>
        /// Runs one stress pass, and the order of steps matters. The driver query starts first so
        /// it overlaps the run. The target GPU and duration are resolved before PreFlight.
        /// PreFlight, Execute and PostFlight are called directly, one after another. The result is
        /// consumed into the framework before the log cleanup.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework,
            string instance = "", string commandLineArgs = null)
        {
            // Started before the try so the graphics driver query runs while the stress test
            // executes; it is awaited after the result has been consumed.
            var driverInfoTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.Graphics);
            try
            {
                // A fresh source per run, so a cancellation left over from a previous run does not
                // reach this one.
                _cancellationToken = new CancellationTokenSource();
                _dataContext = new CDXGPUExecutionDataContext();
                _eventContext = new CDXExecutionEventContext();

                string gpuName = SelectTargetGpuName();
                // An empty or whitespace name ends the run as a failed result with a fixed reason,
                // before any diagnostic call.
                if (string.IsNullOrWhiteSpace(gpuName))
                {
                    TextLogging.Warning("No target GPU resolved; aborting GPUStress execution");
                    return new BoolTestResult(false, "GPU not available for stress test", null);
                }

                // Example: instance STRESSFINAL gives 900 seconds; an empty instance uses
                // StressSeconds, which is 60 unless a caller set it.
                int stressSeconds = ResolveStressSeconds(instance, StressSeconds);

                // The selected controller name fills both name fields. The duration and window
                // flag travel in the same object to PreFlight, Execute and PostFlight.
                var iDeviceIdentifier = new CDXDeviceIdMapper.CDXGPUDeviceIdentifier
                {
                    Name = gpuName,
                    GraphicsName = gpuName,
                    StressSeconds = stressSeconds,
                    DisplayWindow = DisplayWindow
                };
                TextLogging.Verbose($"Starting GPUStressDiagnostic on '{gpuName}', _isDesktop: {_isDesktop}, DisplayWindow={DisplayWindow}, StressSeconds={stressSeconds}");

                // When PreFlight reports failure, the token is cancelled but the method carries
                // on, so Execute receives an already-cancelled token. If that produces a
                // CDXException, the catch sees IsCancellationRequested and marks the result as
                // cancelled.
                var preflightStatus = _diagnostic.PreFlight(_cancellationToken.Token, iDeviceIdentifier);
                if (preflightStatus.IsSuccess == false)
                {
                    _cancellationToken.Cancel();
                }

                // Subscribed before Execute so progress updates reach OutputDataReceived during
                // the run. Because the event context is new each run, the handler is attached once
                // per context.
                _eventContext.ExecutionUpdates += OnExecutionUpdate;

                // Sets a flag on the shared CDXCmnData instance before Execute. Nothing here
                // resets it, so it stays set for later runs in the same process.
                CDXCmnData.GetInstance().SkipFusionVersionCheck = true;
                var cdxReturn =
                    _diagnostic.Execute(_cancellationToken.Token, iDeviceIdentifier, _eventContext, _dataContext);

                _diagnostic.PostFlight(_cancellationToken.Token, iDeviceIdentifier);

                TextLogging.Verbose($"Bool test result is: {cdxReturn?.IsPass}");

                // Must come before CleanupStressLogData, which only rewrites text already present
                // in FrameworkContext.LogData.
                FrameworkContext.ConsumeCDXExecutionResult(cdxReturn);

                // Ensure driver inventory lands before we clean up the captured CDX log.
                await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverInfoTask, DriverCategory.Graphics);

                CleanupStressLogData();

                return cdxReturn.ToBoolResult();
            }
            catch (CDXException ex)
            {
                // Only CDXException is handled here; any other exception leaves the method after
                // the finally block has run.
                TextLogging.Error("CDXException:" + ex.Message);
                TextLogging.Error("EX Data: " + ex.ToVerbose());
                // Four signals count as cancellation: the framework is cancelling, the framework
                // has cancelled, this run's token was cancelled (also true after a failed
                // PreFlight), or the exception's type name contains Cancel in any letter case.
                bool isCancellation = framework.Cancelling ||
                                      framework.Cancelled ||
                                      _cancellationToken?.IsCancellationRequested == true ||
                                      ex.GetType().Name.Contains("Cancel", StringComparison.OrdinalIgnoreCase);
                if (isCancellation)
                {
                    // On cancellation, the exception message becomes the log block, unless a block
                    // from ExCancel or ExAbort is already present.
                    AppendLogData(ex.Message);
                }
                FrameworkContext.ConsumeCDXException(ex);
                var abortResult = ex.ToBoolResult();
                // The flag is only set on a non-null result; a failure not classed as cancellation
                // leaves IsCancelled untouched.
                if (isCancellation && abortResult is not null)
                {
                    abortResult.IsCancelled = true;
                }
                return abortResult;
            }
            finally
            {
                // Disposing and replacing the source on every exit leaves an uncancelled source in
                // the field between runs; the next ExExecute replaces it again.
                _cancellationToken.Dispose();
                _cancellationToken = new CancellationTokenSource();
            }
        }

        /// <summary>
        /// Forwards each progress update as text: a string-table prefix followed by the percentage,
        /// with a missing percentage written as 0.
        /// </summary>
        private void OnExecutionUpdate(object sender, CDXUpdateEventArgs e)
        {
            OutputDataReceived($"{StringTable.GetString150()}{e.Percentage ?? 0d}");
        }

        /// <summary>
        /// Logs first, then closes the window, then defers to the base class. Because AppendLogData
        /// runs first, its block takes precedence over the one the catch in ExExecute would
        /// otherwise add.
        /// </summary>
        public override bool ExCancel()
        {
            TextLogging.Verbose("Cancel called");
            AppendLogData(CancellationLogHeader);
            TerminatePauseWindow();
            return base.ExCancel();
        }

        /// <summary>
        /// Mirrors ExCancel with its own message. Whichever of the two runs first supplies the only
        /// log block, because AppendLogData skips once its header is present.
        /// </summary>
        public override bool ExAbort()
        {
            TextLogging.Verbose("Abort called");
            AppendLogData("GPU Stress Test was aborted.");
            TerminatePauseWindow();
            return base.ExAbort();
        }

        private const uint WM_CLOSE = 0x0010;

        /// <summary>
        /// Closes a top-level window found by its title. PostMessage returns without waiting for
        /// the window to handle WM_CLOSE. A missing window is logged as verbose, not as an error,
        /// and exceptions are logged and swallowed so cancel and abort still reach the base class.
        /// </summary>
        private static void TerminatePauseWindow()
        {
            try
            {
                // A null class name matches any window class, so only the title is compared. With
                // several such windows, only the one FindWindow returns is closed.
                IntPtr hWnd = FindWindow(null, GlfwWindowTitle);
                if (hWnd != IntPtr.Zero)
                {
                    PostMessage(hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                    TextLogging.Verbose("Closed pause window: hWnd=" + hWnd.ToString(StringTable.GetString58()));
                }
                else
                {
                    TextLogging.Verbose("Pause window was not found; there is nothing to close");
                }
            }
            catch (Exception ex)
            {
                TextLogging.Error("Failed to close pause window: " + ex.Message);
            }
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Maps a language key to a (key, display name) pair; the display names are the outer keys
        /// of LocalizedContent.content. Some keys reuse another entry's pair, so they resolve to
        /// the same name and code; for example, GetString111 and GetString112 carry GetString109's
        /// pair. The literal "en" entry is the default used by ResolveSupportedLanguage and
        /// GetDictionaryKeyForLocalize.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = 
            new Dictionary<string, KeyValuePair<string, string>>
            {
                { StringTable.GetString62(), new KeyValuePair<string, string>(StringTable.GetString62(), StringTable.GetString63()) },
                { StringTable.GetString64(), new KeyValuePair<string, string>(StringTable.GetString64(), StringTable.GetString65()) },
                { StringTable.GetString66(), new KeyValuePair<string, string>(StringTable.GetString66(), StringTable.GetString67()) },
                { StringTable.GetString68(), new KeyValuePair<string, string>(StringTable.GetString68(), StringTable.GetString69()) },
                { StringTable.GetString70(), new KeyValuePair<string, string>(StringTable.GetString70(), StringTable.GetString71()) },
                { StringTable.GetString72(), new KeyValuePair<string, string>(StringTable.GetString72(), StringTable.GetString73()) },
                { "en", new KeyValuePair<string, string>("en", "English") },
                { StringTable.GetString75(), new KeyValuePair<string, string>(StringTable.GetString75(), StringTable.GetString76()) },
                { StringTable.GetString77(), new KeyValuePair<string, string>(StringTable.GetString77(), StringTable.GetString78()) },
                { StringTable.GetString79(), new KeyValuePair<string, string>(StringTable.GetString79(), StringTable.GetString80()) },
                { StringTable.GetString81(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82()) },
                { StringTable.GetString83(), new KeyValuePair<string, string>(StringTable.GetString83(), StringTable.GetString84()) },
                { StringTable.GetString85(), new KeyValuePair<string, string>(StringTable.GetString85(), StringTable.GetString86()) },
                { StringTable.GetString87(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88()) },
                { StringTable.GetString89(), new KeyValuePair<string, string>(StringTable.GetString89(), StringTable.GetString90()) },
                { StringTable.GetString91(), new KeyValuePair<string, string>(StringTable.GetString91(), StringTable.GetString92()) },
                { StringTable.GetString93(), new KeyValuePair<string, string>(StringTable.GetString93(), StringTable.GetString94()) },
                { StringTable.GetString95(), new KeyValuePair<string, string>(StringTable.GetString95(), StringTable.GetString96()) },
                { StringTable.GetString97(), new KeyValuePair<string, string>(StringTable.GetString97(), StringTable.GetString98()) },
                { StringTable.GetString99(), new KeyValuePair<string, string>(StringTable.GetString99(), StringTable.GetString100()) },
                { StringTable.GetString101(), new KeyValuePair<string, string>(StringTable.GetString101(), StringTable.GetString102()) },
                { StringTable.GetString103(), new KeyValuePair<string, string>(StringTable.GetString103(), StringTable.GetString104()) },
                { StringTable.GetString105(), new KeyValuePair<string, string>(StringTable.GetString105(), StringTable.GetString106()) },
                { StringTable.GetString107(), new KeyValuePair<string, string>(StringTable.GetString107(), StringTable.GetString108()) },
                { StringTable.GetString109(), new KeyValuePair<string, string>(StringTable.GetString109(), StringTable.GetString110()) },
                { StringTable.GetString111(), new KeyValuePair<string, string>(StringTable.GetString109(), StringTable.GetString110()) },
                { StringTable.GetString112(), new KeyValuePair<string, string>(StringTable.GetString109(), StringTable.GetString110()) },
                { StringTable.GetString113(), new KeyValuePair<string, string>(StringTable.GetString113(), StringTable.GetString114()) },
                { StringTable.GetString115(), new KeyValuePair<string, string>(StringTable.GetString115(), StringTable.GetString116()) },
                { StringTable.GetString117(), new KeyValuePair<string, string>(StringTable.GetString117(), StringTable.GetString118()) },
                { StringTable.GetString119(), new KeyValuePair<string, string>(StringTable.GetString119(), StringTable.GetString120()) },
                { StringTable.GetString121(), new KeyValuePair<string, string>(StringTable.GetString121(), StringTable.GetString122()) },
                { StringTable.GetString123(), new KeyValuePair<string, string>(StringTable.GetString123(), StringTable.GetString124()) },
                { StringTable.GetString125(), new KeyValuePair<string, string>(StringTable.GetString125(), StringTable.GetString126()) },
                { StringTable.GetString127(), new KeyValuePair<string, string>(StringTable.GetString127(), StringTable.GetString128()) },
                { StringTable.GetString129(), new KeyValuePair<string, string>(StringTable.GetString129(), StringTable.GetString130()) },
                { StringTable.GetString131(), new KeyValuePair<string, string>(StringTable.GetString131(), StringTable.GetString132()) },
                { StringTable.GetString133(), new KeyValuePair<string, string>(StringTable.GetString133(), StringTable.GetString134()) },
                { StringTable.GetString135(), new KeyValuePair<string, string>(StringTable.GetString135(), StringTable.GetString136()) },
                { StringTable.GetString137(), new KeyValuePair<string, string>(StringTable.GetString137(), StringTable.GetString138()) },
                { StringTable.GetString139(), new KeyValuePair<string, string>(StringTable.GetString137(), StringTable.GetString138()) },
                { StringTable.GetString140(), new KeyValuePair<string, string>(StringTable.GetString137(), StringTable.GetString138()) },
                { StringTable.GetString141(), new KeyValuePair<string, string>(StringTable.GetString137(), StringTable.GetString138()) },
                { StringTable.GetString142(), new KeyValuePair<string, string>(StringTable.GetString137(), StringTable.GetString138()) },
                { StringTable.GetString143(), new KeyValuePair<string, string>(StringTable.GetString143(), StringTable.GetString144()) },
                { StringTable.GetString145(), new KeyValuePair<string, string>(StringTable.GetString143(), StringTable.GetString144()) },
                { StringTable.GetString146(), new KeyValuePair<string, string>(StringTable.GetString143(), StringTable.GetString144()) },
                { StringTable.GetString147(), new KeyValuePair<string, string>(StringTable.GetString143(), StringTable.GetString144()) },
                { StringTable.GetString148(), new KeyValuePair<string, string>(StringTable.GetString148(), StringTable.GetString149()) },
            };

        /// <summary>
        /// Created on first read with the parameterless constructor and then cached, so it always
        /// reads the English texts.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                if (invariant == null)
                {
                    invariant = new LocalizedContent();
                }

                return invariant;
            }
        }

        /// <summary>
        /// Created on first read with the tool's Localize context and then cached. A later
        /// replacement of that context object is not picked up, but a language change on the same
        /// object is, because each property reads Language on every access.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                if (localized == null)
                {
                    localized = new LocalizedContent(Localize);
                }

                return localized;
            }
        }

        private LocalizedContent invariant;
        private LocalizedContent localized;

        /// <summary>
        /// Looks up a LocalizedContent property whose name equals the key, ignoring case; for
        /// example, "toolname" reads ToolName. A key that names no property, or a property whose
        /// value is null, returns the key itself.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Reflection lists the public properties, so the only keys that resolve are
            // Description, INSTANCE_PREFIX, Instructions and ToolName.
            foreach (var field in Localized.GetType().GetProperties())
            {
                if (field.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return field?.GetValue(Localized)?.ToString() ?? key;
                }
            }

            return key;
        }

        /// <summary>
        /// Same case-insensitive property lookup as GetLocalizedString, but against the invariant
        /// content, so it returns the English text for the key.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var field in Invariant.GetType().GetProperties())
            {
                if (field.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return field?.GetValue(Invariant)?.ToString() ?? key;
                }
            }

            return key;
        }

        /// <summary>
        /// Exposes four texts for the current language by indexing content with Localize.Language
        /// and then a string-table key. Language must equal one of the outer keys of content, which
        /// are display names rather than codes; any other value makes each property throw
        /// KeyNotFoundException.
        /// </summary>
        public class LocalizedContent
        {
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Parameterless form, used by Invariant; it binds to DefaultLocalizeContext, whose
            /// Language is always English.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new DefaultLocalizeContext();
            }

            private ILocalizeContext Localize { get; set; }

            public string Description
            {
                get { return content[Localize.Language][StringTable.GetString151()]; }
            }

            public string INSTANCE_PREFIX
            {
                get { return content[Localize.Language][StringTable.GetString153()]; }
            }

            public string Instructions
            {
                get { return content[Localize.Language][StringTable.GetString155()]; }
            }

            public string ToolName
            {
                get { return content[Localize.Language][StringTable.GetString157()]; }
            }

            /// <summary>
            /// An EN/US implementation of <see cref="ILocalizeContext"/>
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                public bool IsRTL
                {
                    get { return false; }
                }

                /// <summary>
                /// The setter discards every assignment, so this context reports English whatever
                /// is set.
                /// </summary>
                public string Language { get => "English"; set { } }

                public event PropertyChangedEventHandler LanguageChanged;
            }

            /// <summary>
            /// The outer key is a language display name matching a value in SupportedLanguages, and
            /// the inner keys are the four string-table field keys read by the properties above.
            /// Several languages share texts; for instance, the entries under GetString76,
            /// GetString78, GetString80 and GetString82 hold one identical set, and many entries
            /// share one INSTANCE_PREFIX value.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new()
            {
                { "English", new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString152() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString156() },
                        { StringTable.GetString157(), StringTable.GetString56() }
                    } 
                },
                { StringTable.GetString63(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString158() },
                        { StringTable.GetString153(), StringTable.GetString159() },
                        { StringTable.GetString155(), StringTable.GetString160() },
                        { StringTable.GetString157(), StringTable.GetString161() }
                    }
                },
                { StringTable.GetString65(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString162() },
                        { StringTable.GetString153(), StringTable.GetString163() },
                        { StringTable.GetString155(), StringTable.GetString164() },
                        { StringTable.GetString157(), StringTable.GetString165() }
                    }
                },
                { StringTable.GetString67(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString166() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString167() },
                        { StringTable.GetString157(), StringTable.GetString168() }
                    }
                },
                { StringTable.GetString69(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString169() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString170() },
                        { StringTable.GetString157(), StringTable.GetString171() }
                    }
                },
                { StringTable.GetString71(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString172() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString173() },
                        { StringTable.GetString157(), StringTable.GetString174() }
                    }
                },
                { StringTable.GetString73(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString175() },
                        { StringTable.GetString153(), StringTable.GetString176() },
                        { StringTable.GetString155(), StringTable.GetString177() },
                        { StringTable.GetString157(), StringTable.GetString178() }
                    }
                },
                { StringTable.GetString76(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString179() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString180() },
                        { StringTable.GetString157(), StringTable.GetString181() }
                    }
                },
                { StringTable.GetString78(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString179() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString180() },
                        { StringTable.GetString157(), StringTable.GetString181() }
                    }
                },
                { StringTable.GetString80(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString179() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString180() },
                        { StringTable.GetString157(), StringTable.GetString181() }
                    }
                },
                { StringTable.GetString82(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString179() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString180() },
                        { StringTable.GetString157(), StringTable.GetString181() }
                    }
                },
                { StringTable.GetString84(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString182() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString183() },
                        { StringTable.GetString157(), StringTable.GetString184() }
                    }
                },
                { StringTable.GetString86(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString185() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString186() },
                        { StringTable.GetString157(), StringTable.GetString187() }
                    }
                },
                { StringTable.GetString88(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString188() },
                        { StringTable.GetString153(), StringTable.GetString189() },
                        { StringTable.GetString155(), StringTable.GetString190() },
                        { StringTable.GetString157(), StringTable.GetString191() }
                    }
                },
                { StringTable.GetString90(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString192() },
                        { StringTable.GetString153(), StringTable.GetString193() },
                        { StringTable.GetString155(), StringTable.GetString194() },
                        { StringTable.GetString157(), StringTable.GetString195() }
                    }
                },
                { StringTable.GetString92(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString196() },
                        { StringTable.GetString153(), StringTable.GetString197() },
                        { StringTable.GetString155(), StringTable.GetString198() },
                        { StringTable.GetString157(), StringTable.GetString199() }
                    }
                },
                { StringTable.GetString94(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString200() },
                        { StringTable.GetString153(), StringTable.GetString201() },
                        { StringTable.GetString155(), StringTable.GetString202() },
                        { StringTable.GetString157(), StringTable.GetString203() }
                    }
                },
                { StringTable.GetString96(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString204() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString205() },
                        { StringTable.GetString157(), StringTable.GetString206() }
                    }
                },
                { StringTable.GetString98(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString207() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString208() },
                        { StringTable.GetString157(), StringTable.GetString209() }
                    }
                },
                { StringTable.GetString100(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString210() },
                        { StringTable.GetString153(), StringTable.GetString211() },
                        { StringTable.GetString155(), StringTable.GetString212() },
                        { StringTable.GetString157(), StringTable.GetString213() }
                    }
                },
                { StringTable.GetString102(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString214() },
                        { StringTable.GetString153(), StringTable.GetString215() },
                        { StringTable.GetString155(), StringTable.GetString216() },
                        { StringTable.GetString157(), StringTable.GetString217() }
                    }
                },
                { StringTable.GetString104(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString218() },
                        { StringTable.GetString153(), StringTable.GetString219() },
                        { StringTable.GetString155(), StringTable.GetString220() },
                        { StringTable.GetString157(), StringTable.GetString221() }
                    }
                },
                { StringTable.GetString106(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString222() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString223() },
                        { StringTable.GetString157(), StringTable.GetString224() }
                    }
                },
                { StringTable.GetString108(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString225() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString226() },
                        { StringTable.GetString157(), StringTable.GetString171() }
                    }
                },
                { StringTable.GetString110(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString227() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString228() },
                        { StringTable.GetString157(), StringTable.GetString229() }
                    }
                },
                { StringTable.GetString114(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString230() },
                        { StringTable.GetString153(), StringTable.GetString231() },
                        { StringTable.GetString155(), StringTable.GetString232() },
                        { StringTable.GetString157(), StringTable.GetString233() }
                    }
                },
                { StringTable.GetString116(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString234() },
                        { StringTable.GetString153(), StringTable.GetString235() },
                        { StringTable.GetString155(), StringTable.GetString236() },
                        { StringTable.GetString157(), StringTable.GetString237() }
                    }
                },
                { StringTable.GetString118(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString238() },
                        { StringTable.GetString153(), StringTable.GetString235() },
                        { StringTable.GetString155(), StringTable.GetString239() },
                        { StringTable.GetString157(), StringTable.GetString240() }
                    }
                },
                { StringTable.GetString120(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString241() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString242() },
                        { StringTable.GetString157(), StringTable.GetString243() }
                    }
                },
                { StringTable.GetString122(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString244() },
                        { StringTable.GetString153(), StringTable.GetString163() },
                        { StringTable.GetString155(), StringTable.GetString245() },
                        { StringTable.GetString157(), StringTable.GetString246() }
                    }
                },
                { StringTable.GetString124(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString247() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString248() },
                        { StringTable.GetString157(), StringTable.GetString249() }
                    }
                },
                { StringTable.GetString126(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString250() },
                        { StringTable.GetString153(), StringTable.GetString251() },
                        { StringTable.GetString155(), StringTable.GetString252() },
                        { StringTable.GetString157(), StringTable.GetString253() }
                    }
                },
                { StringTable.GetString128(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString254() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString255() },
                        { StringTable.GetString157(), StringTable.GetString256() }
                    }
                },
                { StringTable.GetString130(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString257() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString258() },
                        { StringTable.GetString157(), StringTable.GetString259() }
                    }
                },
                { StringTable.GetString132(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString260() },
                        { StringTable.GetString153(), StringTable.GetString261() },
                        { StringTable.GetString155(), StringTable.GetString262() },
                        { StringTable.GetString157(), StringTable.GetString263() }
                    }
                },
                { StringTable.GetString134(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString264() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString265() },
                        { StringTable.GetString157(), StringTable.GetString266() }
                    }
                },
                { StringTable.GetString136(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString267() },
                        { StringTable.GetString153(), StringTable.GetString268() },
                        { StringTable.GetString155(), StringTable.GetString269() },
                        { StringTable.GetString157(), StringTable.GetString270() }
                    }
                },
                { StringTable.GetString138(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString271() },
                        { StringTable.GetString153(), StringTable.GetString272() },
                        { StringTable.GetString155(), StringTable.GetString273() },
                        { StringTable.GetString157(), StringTable.GetString274() }
                    }
                },
                { StringTable.GetString144(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString275() },
                        { StringTable.GetString153(), StringTable.GetString276() },
                        { StringTable.GetString155(), StringTable.GetString277() },
                        { StringTable.GetString157(), StringTable.GetString278() }
                    }
                },
                { StringTable.GetString149(), new Dictionary<string, string>
                    {
                        { StringTable.GetString151(), StringTable.GetString279() },
                        { StringTable.GetString153(), StringTable.GetString154() },
                        { StringTable.GetString155(), StringTable.GetString280() },
                        { StringTable.GetString157(), StringTable.GetString281() }
                    }
                },
            };
        }

        /// <summary>
        /// Cache for PopulateDefaultLanguage, shared by every instance and filled on first use.
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// Turns culture facts into a display name from SupportedLanguages, trying four things in
        /// order. First, a key of three or more characters that starts the normalized English name.
        /// Second, an exact culture-name key. Third, the two-letter key. Last, the English entry.
        /// Example: with culture pt-BR and keys for both pt-BR and pt, pt-BR wins; with neither
        /// present, the result is English.
        /// </summary>
        private static string ResolveSupportedLanguage(string twoLetterLanguageName, string normalizedEnglishName, string cultureName)
        {
            var neutralLanguage = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

            foreach (var supportedLanguage in SupportedLanguages)
            {
                // Keys shorter than three characters are skipped in this pass and tried only as
                // exact culture or two-letter keys below. StartsWith is case-sensitive, so only
                // lower-case keys can match the lowercased name.
                if (supportedLanguage.Key.Length >= 3 && normalizedEnglishName.StartsWith(supportedLanguage.Key))
                {
                    // Returns at the first matching key in dictionary enumeration order, before
                    // the culture-name and two-letter checks are reached.
                    return supportedLanguage.Value.Value;
                }
            }

            // The full culture name is checked before the two-letter code, so a regional entry
            // takes precedence over the neutral one.
            if (SupportedLanguages.ContainsKey(cultureName))
            {
                neutralLanguage = SupportedLanguages[cultureName];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterLanguageName))
            {
                neutralLanguage = SupportedLanguages[twoLetterLanguageName];
            }

            return neutralLanguage.Value;
        }

        /// <summary>
        /// Computes the display name from CurrentCulture and caches it in the static field. An
        /// empty result is not cached, so the lookup runs again on the next call. After the first
        /// non-empty result, later changes to CurrentCulture are not reflected.
        /// </summary>
        private static string PopulateDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                string twoLetterLanguageName = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased, then one string-table text is replaced by another, before prefix
                // matching in ResolveSupportedLanguage.
                string normalizedEnglishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(StringTable.GetString6(), StringTable.GetString48());
                string cultureName = System.Globalization.CultureInfo.CurrentCulture.Name;

                defaultLanguage = ResolveSupportedLanguage(twoLetterLanguageName, normalizedEnglishName, cultureName);
            }

            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a context's display name to a language code, defaulting to en when
        /// no pair matches. It scans pair values and returns the pair's own key, so a shared pair
        /// yields the key stored in the pair: a context showing GetString110's name gives
        /// GetString109, even though GetString111 also maps there.
        /// </summary>
        private static string GetDictionaryKeyForLocalize(ILocalizeContext localize)
        {
            string dictKey = "en";
            foreach (var kvp in SupportedLanguages.Values)
            {
                if (kvp.Value == localize.Language)
                {
                    dictKey = kvp.Key;
                    // The first pair in enumeration order whose name equals the language exactly
                    // wins.
                    break;
                }
            }
            return dictKey;
        }
    }
}
