/*
 * Detects whether the device has changed since a stored baseline, and shows the result on the
 * System Profile card. When the card's button is shown, the component subscribes to the profile
 * service and starts it. Once the service is ready, it runs ComputeChangesAsync. That method seeds
 * a locked baseline from the newest scan file in the config folder, but only if no baseline exists
 * yet. It copies that baseline once to a second file and overwrites a third file with the newest
 * scan. It then parses the refreshed scan and the second copy and compares their os values, driver
 * classes and hardware sections. The outcome is kept in static fields shared by every instance,
 * and each change triggers a re-render through InvokeAsync.
 */
extern alias zsys;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.Json;
using System.Threading.Tasks;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using SystemProfileService = zsys::ZALRIRA.System.Services.SystemProfileService;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;

public partial class MainSystemInformationComponents : ComponentBase, IDisposable
{
    /// <summary>
    /// Folder under CommonApplicationData that holds all three copies used by change detection;
    /// CreateDirectory is called before each write into it.
    /// </summary>
    private static readonly string ProgramDataHpDir =
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "IXVEVO");

    /// <summary>
    /// Seeded once from the newest scan file and then locked by LockBaselineFile.
    /// SeedBaselineFromConfigDir never replaces it while it exists.
    /// </summary>
    private static readonly string BaselinePath = Path.Combine(ProgramDataHpDir, "DiaBaseline.xml");

    /// <summary>
    /// Copied once from BaselinePath and not refreshed while it exists. It is the "after" side
    /// passed to the diff methods.
    /// </summary>
    private static readonly string RewriteBaselinePath = Path.Combine(ProgramDataHpDir, "RewriteBaseline.xml");

    /// <summary>
    /// Overwritten with the newest scan each time the copy step runs. It is the "before" side
    /// passed to the diff methods.
    /// </summary>
    private static readonly string SystemBaselinePath = Path.Combine(ProgramDataHpDir, "SystemInfoBaseline.xml");

    /// <summary>
    /// Folder searched for files matching me_dia_*.xml when seeding the baseline and refreshing the
    /// scan copy.
    /// </summary>
    private static readonly string ConfigDir = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
        "IXVEVO", "IXVEVO One Agent", "ConfigDir");

    // os element properties compared for device-level changes.
    private static readonly string[] OsDiffProps =
    [
        "hardwareID", "bootcode", "biosRomDate", "bootSecurityOption",
        "hashId-ID", "lastBootTime", "lastBootDateAndTime",
        "fastbootState", "currentNumberOfLogicalCpus", "isDataExecutionPreventionAvailable",
        "choiceOnNextBoot"
    ];

    /// <summary>
    /// Compared for each pair of matched driver entries. A value that is empty on either side after
    /// trimming is not treated as a change.
    /// </summary>
    private static readonly string[] DriverDiffProps = ["name", "providerFullName", "hashId-Info"];

    /// <summary>
    /// Only driver classes whose originFullName is a key here are read by GetDriversByClass and
    /// compared. Keys match case-insensitively, and the loop in DiffDriverClassCollections walks
    /// these entries.
    /// </summary>
    private static readonly Dictionary<string, string> DriverClassToSectionKey = new(StringComparer.OrdinalIgnoreCase)
    {
        ["display"] = "display",
        ["keyboard"] = "keyboard",
        ["image"] = "camera",
        ["system"] = "system",
        ["net"] = "networking",
        ["mouse"] = "pointing",
        ["storageAdapter"] = "disk",
        ["multimedia"] = "mediainput",
        ["scsi"] = "scsi",
        ["bluetooth"] = "bluetooth"
    };

    /// <summary>
    /// Driver entries with one of these names are dropped in GetDriversByClass, just like entries
    /// with a blank name.
    /// </summary>
    private static readonly HashSet<string> ExcludedDriverDeviceNames = new(StringComparer.OrdinalIgnoreCase)
    {
        "-"
    };

    /// <summary>
    /// Properties compared between matched devices in each hardware section. A section in
    /// HardwareOrder with no entry here is skipped.
    /// </summary>
    private static readonly Dictionary<string, string[]> HardwareDiffProps = new(StringComparer.OrdinalIgnoreCase)
    {
        ["Memory"] = ["hashId-availableSlots", "hashId-capacity", "hashId-populatedSlots"],
        ["Disk"] = ["hashId-Name", "hashId-Size", "hashId-ID", "hashId-Capacity", "hashId-Vendor", "hashId-Configuration"],
        ["Display"] = ["hashId-HorizontalResolution", "name", "hashId-Size", "hashId-ID", "hashId-Model"],
        ["Networking"] = ["hardwareID", "hashId-ID", "hashId-Model"],
        ["Pointing"] = ["hashId-Type", "hashId-Interface", "hashId-Buttons"],
        ["HardwareSpecific"] = ["uniqueId0", "hashId-Type", "hashId-Size"],
        ["ExpResource"] = ["hashId-Type", "@resourceId", "attribute"],
        ["KeyboardLayout"] = ["hashId-Type", "hashId-Version"],
        ["ScsiDevice"] = ["hashId-Type"],
        ["ThreeInOne"] = ["hardwareID"]
    };

    // Each section's devices are identified by a stable id rather than positional order, so a
    // re-ordering between scans is not mistaken for a configuration change.
    private static readonly Dictionary<string, string> HardwareInstanceIdentityKey = new(StringComparer.OrdinalIgnoreCase)
    {
        ["Memory"] = "@id",
        ["Disk"] = "hashId-Name",
        ["Display"] = "hashId-ID",
        ["Networking"] = "hashId-ID",
        ["Pointing"] = "hashId-DeviceId",
        ["HardwareSpecific"] = "uniqueId0",
        ["ExpResource"] = "@resourceId",
        ["KeyboardLayout"] = "hashId-HardwareBinding",
        ["ScsiDevice"] = "@id",
        ["ThreeInOne"] = "hardwareID"
    };

    /// <summary>
    /// Sections are compared in this order; the first difference found ends the whole check with
    /// true.
    /// </summary>
    private static readonly string[] HardwareOrder =
    [
        "Memory", "Disk", "Display", "Networking", "Pointing", "HardwareSpecific",
        "ExpResource", "KeyboardLayout", "ScsiDevice", "ThreeInOne"
    ];

    /// <summary>
    /// Last PreventInteraction value seen by OnParametersSetAsync, so it re-renders only when the
    /// parameter flips.
    /// </summary>
    private bool _prevPreventInteraction;

    /// <summary>
    /// Holds the single expanded card; null when every card is collapsed.
    /// </summary>
    private CardEnum? _expandedCard;
    /// <summary>
    /// Tracked apart from _expandedCard, so the System Profile card can stay open while another
    /// card is expanded.
    /// </summary>
    private bool _systemProfileExpanded;
    [Parameter] public bool PreventInteraction { get; set; }
    [Parameter] public bool InSideDrawer { get; set; }
    [Parameter] public bool ShowSystemProfileButton { get; set; }

    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private ZALRIRA.SharedLib.Interfaces.State.IUiState UiState { get; set; } = null!;
    [Inject] private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; } = null!;
    /// <summary>
    /// Read on each render; the System Profile button stays disabled until this is true.
    /// </summary>
    private bool _isSystemProfileReady => SystemProfileService.IsReady;

    // Change-detection state lives in static fields so it survives recreation of this component.

    // null while the check is still running; indicator shows only when true.
    private static bool? s_changesDetected;

    // Latch so change detection runs at most once until a retry.
    private static bool s_baselineGenerated;

    /// <summary>
    /// Set when the service fails, or when a finished check finds no baseline file while the
    /// service is ready; it switches the footer to the Retry button.
    /// </summary>
    private static bool s_hasFailed;

    /// <summary>
    /// Instance views of the static results, read by the render fragments.
    /// </summary>
    private bool? _changesDetected => s_changesDetected;
    private bool _hasFailed => s_hasFailed;
    /// <summary>
    /// Last drawer visibility seen, so HandleUiStateChanged can tell when the side drawer has just
    /// closed.
    /// </summary>
    private bool _prevShowSideDrawer;


    /// <summary>
    /// UI-state and language events are always subscribed, but the service hooks only when the
    /// button is shown. Dispose removes both sets regardless, and removing a handler that was never
    /// added leaves an event unchanged.
    /// </summary>
    protected override void OnInitialized()
    {
        UiState.PropertyChanged += HandleUiStateChanged;
        LocalizeContext.LanguageChanged += HandleUiStateChanged;
        if (!ShowSystemProfileButton) return;
        SystemProfileService.ServiceReady += OnSystemProfileReady;
        SystemProfileService.ServiceFailed += OnSystemProfileFailed;
        SystemProfileService.StartInBackground();
        // Read after StartInBackground, so a failure already recorded by the service shows even if
        // ServiceFailed fired before this subscription.
        s_hasFailed = SystemProfileService.HasFailed;
        _prevShowSideDrawer = UiState.ShowSideDrawer;
        // Covers a service that is already ready when this instance initializes. The static latch
        // keeps this path and OnSystemProfileReady from both running detection.
        if (SystemProfileService.IsReady && !s_baselineGenerated)
        {
            s_baselineGenerated = true;
            // Not awaited, so initialization does not wait for file copying and parsing.
            _ = ComputeChangesAsync();
        }
    }

    /// <summary>
    /// Event handler, so it is async void. ObjectDisposedException is swallowed because the
    /// component may be disposed before the re-render is posted.
    /// </summary>
    private async void OnSystemProfileReady()
    {
        s_hasFailed = false;
        if (!s_baselineGenerated)
        {
            s_baselineGenerated = true;
            await ComputeChangesAsync();
        }
        try { await InvokeAsync(StateHasChanged); }
        catch (ObjectDisposedException) { }
    }

    private async void OnSystemProfileFailed(string _)
    {
        s_hasFailed = true;
        // Clearing the result to null hides the warning icon until a later check completes.
        s_changesDetected = null;
        try { await InvokeAsync(StateHasChanged); }
        catch (ObjectDisposedException) { }
    }


    /// <summary>
    /// The order is required: the baseline must exist before CopyLatestDiaVariant can copy it, and
    /// both copies must be in place before the comparison reads them. Each copy step swallows its
    /// own errors, so a missing config folder just leads to a false result.
    /// </summary>
    private async Task ComputeChangesAsync()
    {
        SeedBaselineFromConfigDir();
        CopyLatestDiaVariant();
        CopyLatestSystemScan();
        bool changes = await ComputeChangesDetectedAsync();
        s_changesDetected = changes;
        // Marks failure when the service is ready but seeding left no baseline, for example
        // because the config folder had no matching scan.
        s_hasFailed = SystemProfileService.IsReady && !File.Exists(BaselinePath);
        try { await InvokeAsync(StateHasChanged); }
        catch (ObjectDisposedException) { }
    }

    /// <summary>
    /// Re-runs only the comparison, without recopying files. It returns early when the service is
    /// not ready, leaving the previous result in place.
    /// </summary>
    private async Task RefreshChangesAsync()
    {
        if (!SystemProfileService.IsReady) return;
        bool changes = await ComputeChangesDetectedAsync();
        s_changesDetected = changes;
        try { await InvokeAsync(StateHasChanged); }
        catch (ObjectDisposedException) { }
    }

    /// <summary>
    /// Runs at most one seed per baseline. It returns as soon as BaselinePath exists and picks the
    /// scan with the latest LastWriteTimeUtc. Any exception, including one from LockBaselineFile,
    /// is swallowed, which can leave an unlocked copy or none.
    /// </summary>
    private static void SeedBaselineFromConfigDir()
    {
        try
        {
            Directory.CreateDirectory(ProgramDataHpDir);
            if (File.Exists(BaselinePath)) return;

            if (!Directory.Exists(ConfigDir)) return;

            var baseline = Directory.EnumerateFiles(ConfigDir, "me_dia_*.xml")
                .Select(path => new FileInfo(path))
                .OrderByDescending(f => f.LastWriteTimeUtc)
                .FirstOrDefault();
            if (baseline == null) return;

            // overwrite: false keeps a baseline that appeared after the existence check; File.Copy
            // then throws, which is swallowed.
            File.Copy(baseline.FullName, BaselinePath, overwrite: false);
            LockBaselineFile(BaselinePath);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Makes the copy only once: an existing RewriteBaselinePath, or a missing BaselinePath, ends
    /// the method without copying.
    /// </summary>
    private static void CopyLatestDiaVariant()
    {
        try
        {
            if (File.Exists(RewriteBaselinePath)) return;
            if (!File.Exists(BaselinePath)) return;

            Directory.CreateDirectory(ProgramDataHpDir);
            File.Copy(BaselinePath, RewriteBaselinePath, overwrite: false);
        }
        catch (Exception)
        {
        }
    }

    // The copy is refreshed with the newest scan each time.
    private static void CopyLatestSystemScan()
    {
        try
        {
            if (!Directory.Exists(ConfigDir)) return;

            var scan = Directory.EnumerateFiles(ConfigDir, "me_dia_*.xml")
                .Select(path => new FileInfo(path))
                .OrderByDescending(f => f.LastWriteTimeUtc)
                .FirstOrDefault();
            if (scan == null) return;

            Directory.CreateDirectory(ProgramDataHpDir);
            // The ReadOnly attribute is cleared first, because File.Copy cannot overwrite a
            // read-only destination.
            if (File.Exists(SystemBaselinePath))
            {
                var attributes = File.GetAttributes(SystemBaselinePath);
                if ((attributes & FileAttributes.ReadOnly) != 0)
                    File.SetAttributes(SystemBaselinePath, attributes & ~FileAttributes.ReadOnly);
            }
            File.Copy(scan.FullName, SystemBaselinePath, overwrite: true);
        }
        catch (Exception)
        {
        }
    }

    // SYSTEM, Administrators and Users get read/execute only. The DACL is protected, so inherited
    // entries are dropped.
    private static void LockBaselineFile(string path)
    {
        var security = new FileSecurity();
        // Protects the DACL without keeping inherited entries, so only the three allow rules added
        // below apply.
        security.SetAccessRuleProtection(isProtected: true, preserveInheritance: false);
        const FileSystemRights readOnly = FileSystemRights.ReadAndExecute;
        security.AddAccessRule(new FileSystemAccessRule(
            new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null),
            readOnly, AccessControlType.Allow));
        security.AddAccessRule(new FileSystemAccessRule(
            new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null),
            readOnly, AccessControlType.Allow));
        security.AddAccessRule(new FileSystemAccessRule(
            new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
            readOnly, AccessControlType.Allow));

        var info = new FileInfo(path);
        info.SetAccessControl(security);
        // Also sets the ReadOnly attribute, in addition to the restricted access rules.
        info.Attributes |= FileAttributes.ReadOnly;
    }

    /// <summary>
    /// Returns false, meaning "no changes", when either file is missing or any read or parse step
    /// throws. Otherwise it returns true at the first difference, checking os first, then drivers,
    /// then hardware.
    /// </summary>
    private static async Task<bool> ComputeChangesDetectedAsync()
    {
        try
        {
            if (!File.Exists(SystemBaselinePath) || !File.Exists(RewriteBaselinePath))
                return false;

            using JsonDocument beforeDoc = await ParseJsonAsync(SystemBaselinePath);
            using JsonDocument afterDoc = await ParseJsonAsync(RewriteBaselinePath);
            var before = beforeDoc.RootElement;
            var after = afterDoc.RootElement;
            if (DiffOsElement(before, after)) return true;
            if (DiffDriverClassCollections(before, after)) return true;
            return DiffHardwareInventorySections(before, after);
        }
        catch (Exception)
        {
            return false;
        }
    }

    // Returns an undisposed JsonDocument; callers dispose it. Throws on I/O or parse failure.
    private static async Task<JsonDocument> ParseJsonAsync(string path)
    {
        // FileShare.ReadWrite lets the file be opened while another process still has it open for
        // writing.
        await using var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        return await JsonDocument.ParseAsync(stream);
    }

    /// <summary>
    /// A missing or non-object os element on either side yields false. A property counts only when
    /// both trimmed values are non-empty and differ ordinally: "A" vs "" is ignored, while "A" vs
    /// "a" is a change.
    /// </summary>
    private static bool DiffOsElement(JsonElement before, JsonElement after)
    {
        JsonElement osBefore, osAfter;
        if (!before.TryGetProperty("os", out osBefore) || osBefore.ValueKind != JsonValueKind.Object) return false;
        if (!after.TryGetProperty("os", out osAfter) || osAfter.ValueKind != JsonValueKind.Object) return false;
        foreach (var prop in OsDiffProps)
        {
            string valueBefore = GetStringOrEmpty(osBefore, prop).Trim();
            string valueAfter = GetStringOrEmpty(osAfter, prop).Trim();
            if (valueBefore.Length > 0 && valueAfter.Length > 0 && !string.Equals(valueBefore, valueAfter, StringComparison.Ordinal)) return true;
        }
        return false;
    }

    // Driver entries are matched by name, not position; entries without a name fall back to position.
    private static bool DiffDriverClassCollections(JsonElement before, JsonElement after)
    {
        // Each side becomes a map from class name to its deduplicated entries; classes absent or
        // empty on a side are missing from its map.
        var beforeByClass = GetDriversByClass(before);
        var afterByClass = GetDriversByClass(after);

        foreach (var (originFullName, sectionKey) in DriverClassToSectionKey)
        {
            beforeByClass.TryGetValue(originFullName, out var beforeDrivers);
            afterByClass.TryGetValue(originFullName, out var afterDrivers);
            // A class missing on one side becomes an empty list, so every entry on the other side
            // ends up unmatched and reports a change.
            beforeDrivers ??= [];
            afterDrivers ??= [];

            // Maps each name to every index where it occurs in the "after" list, matched
            // case-insensitively.
            var remaining = new Dictionary<string, List<int>>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < afterDrivers.Count; i++)
            {
                string after_identity = GetStringOrEmpty(afterDrivers[i], "name");
                // Every index for each name is kept, because GetDriversByClass deduplicates on name
                // and provider, so one name can occur more than once per class.
                if (!string.IsNullOrWhiteSpace(after_identity)) { if (!remaining.TryGetValue(after_identity, out var indices)) remaining[after_identity] = indices = new List<int>(); indices.Add(i); }
            }
            // Indices of "after" entries already paired, so no entry is matched twice.
            var used = new HashSet<int>();
            for (int i = 0; i < beforeDrivers.Count; i++)
            {
                string identity = GetStringOrEmpty(beforeDrivers[i], "name");

                JsonElement? match = null;
                // Name lookup takes the first unused "after" entry with that name, preferring one
                // with the same provider.
                if (!string.IsNullOrWhiteSpace(identity) && remaining.TryGetValue(identity, out var candidates) && TryTakeUnused(candidates, used, beforeDrivers[i], afterDrivers, "providerFullName", out var j)) { match = afterDrivers[j]; used.Add(j); }
                else if (string.IsNullOrWhiteSpace(identity) && i < afterDrivers.Count) { match = afterDrivers[i]; used.Add(i); }

                if (match == null) return true;   // driver added/removed within this class
                foreach (var prop in DriverDiffProps)
                {
                    string value_before = GetStringOrEmpty(beforeDrivers[i], prop).Trim();
                    string value_after = GetStringOrEmpty(match.Value, prop).Trim();
                    if (value_before.Length > 0 && value_after.Length > 0 && !string.Equals(value_before, value_after, StringComparison.Ordinal)) return true;
                }
            }
            // Any "after" entry left unpaired is a new entry, so it reports a change.
            for (int i = 0; i < afterDrivers.Count; i++)
            {
                if (!used.Contains(i)) return true;       // driver added within this class
            }
        }
        return false;
    }

    /// <summary>
    /// Reads driverEntries.driverSubelementClass[] and, within each class, its driverEntries[]
    /// array; any item of the wrong JSON kind is skipped. If a class name appears twice, the later
    /// list replaces the earlier one.
    /// </summary>
    private static Dictionary<string, List<JsonElement>> GetDriversByClass(JsonElement report)
    {
        var driversByClass = new Dictionary<string, List<JsonElement>>(StringComparer.OrdinalIgnoreCase);
        if (!report.TryGetProperty("driverEntries", out var subelementClasses) || subelementClasses.ValueKind != JsonValueKind.Object) return driversByClass;
        if (!subelementClasses.TryGetProperty("driverSubelementClass", out var classList) || classList.ValueKind != JsonValueKind.Array) return driversByClass;
        foreach (var driverClass in classList.EnumerateArray())
        {
            if (driverClass.ValueKind != JsonValueKind.Object
                || !driverClass.TryGetProperty("originFullName", out var origin)
                || origin.ValueKind != JsonValueKind.String) continue;
            var originFullName = origin.GetString();
            if (string.IsNullOrWhiteSpace(originFullName) || !DriverClassToSectionKey.ContainsKey(originFullName)) continue;
            if (!driverClass.TryGetProperty("driverEntries", out var driverEntries) || driverEntries.ValueKind != JsonValueKind.Array) continue;
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var drivers = new List<JsonElement>();
            foreach (var driver in driverEntries.EnumerateArray())
            {
                if (driver.ValueKind != JsonValueKind.Object) continue;
                string name = driver.TryGetProperty("name", out var nm) && nm.ValueKind == JsonValueKind.String
                    ? nm.GetString() ?? "" : "";
                string providerFullName = driver.TryGetProperty("providerFullName", out var prov) && prov.ValueKind == JsonValueKind.String
                    ? prov.GetString() ?? "" : "";
                if (string.IsNullOrWhiteSpace(name) || ExcludedDriverDeviceNames.Contains(name)) continue;
                // Deduplicates on name plus provider, ignoring case. Example: X|P, x|p and X|Q
                // keep X|P and X|Q.
                if (!seen.Add(name + "|" + providerFullName)) continue;
                drivers.Add(driver);
            }
            // A class with no remaining entries is left out, exactly as if it were absent.
            if (drivers.Count > 0) driversByClass[originFullName] = drivers;
        }
        return driversByClass;
    }

    // Compares each hardware section device by device, matched by identity key where one exists and by
    // document order otherwise.
    private static bool DiffHardwareInventorySections(JsonElement before, JsonElement after)
    {
        JsonElement hardwareBefore, hardwareAfter;
        // A missing or non-object HardwareInventory on either side yields false.
        if (!before.TryGetProperty("HardwareInventory", out hardwareBefore) || hardwareBefore.ValueKind != JsonValueKind.Object) return false;
        if (!after.TryGetProperty("HardwareInventory", out hardwareAfter) || hardwareAfter.ValueKind != JsonValueKind.Object) return false;
        foreach (var section in HardwareOrder)
        {
            if (!HardwareDiffProps.TryGetValue(section, out var diffProps)) continue;
            var compBefore = GetHardwareArray(hardwareBefore, section);
            var compAfter = GetHardwareArray(hardwareAfter, section);
            HardwareInstanceIdentityKey.TryGetValue(section, out var identityKey);
            var remaining = new Dictionary<string, List<int>>(StringComparer.OrdinalIgnoreCase);
            // The identity index is built only when the section has an identity key; otherwise
            // every device is matched by position.
            if (identityKey != null)
            {
                for (int i = 0; i < compAfter.Count; i++)
                {
                    string identity = GetStringOrEmpty(compAfter[i], identityKey);
                    if (!string.IsNullOrWhiteSpace(identity)) { if (!remaining.TryGetValue(identity, out var indices)) remaining[identity] = indices = new List<int>(); indices.Add(i); }
                }
            }
            var used = new HashSet<int>();
            for (int i = 0; i < compBefore.Count; i++)
            {
                string identity = identityKey != null ? GetStringOrEmpty(compBefore[i], identityKey) : "";

                JsonElement? match = null;
                // With a null preferKey, TryTakeUnused simply returns the first unused index that
                // shares the identity.
                if (!string.IsNullOrWhiteSpace(identity) && remaining.TryGetValue(identity, out var candidates) && TryTakeUnused(candidates, used, compBefore[i], compAfter, null, out var j)) { match = compAfter[j]; used.Add(j); }
                else if (string.IsNullOrWhiteSpace(identity) && i < compAfter.Count) { match = compAfter[i]; used.Add(i); }

                // A device whose identity has no unused counterpart, or a blank-identity device
                // beyond the end of the "after" list, means a device was removed or replaced.
                if (match == null) return true;   // device added/removed within this section
                foreach (var prop in diffProps)
                {
                    string valueBefore = GetStringOrEmpty(compBefore[i], prop).Trim();
                    string valueAfter = GetStringOrEmpty(match.Value, prop).Trim();
                    if (valueBefore.Length > 0 && valueAfter.Length > 0 && !string.Equals(valueBefore, valueAfter, StringComparison.Ordinal)) return true;
                }
                // HardwareSpecific devices also compare values inside a nested hashId object. A
                // missing or non-object hashId reads as empty on that side and so never counts as
                // a change.
                if (section == "HardwareSpecific")
                {
                    string[] hardwareSpecificAttributes = ["hashId-restartGui", "hashId-Type", "hashId-Size", "hashId-architecture"];
                    JsonElement hardwareSpecificBefore, hardwareSpecificAfter;
                    var hashIdBefore = compBefore[i].TryGetProperty("hashId", out hardwareSpecificBefore) && hardwareSpecificBefore.ValueKind == JsonValueKind.Object ? hardwareSpecificBefore : (JsonElement?)null;
                    var hashIdAfter = match.Value.TryGetProperty("hashId", out hardwareSpecificAfter) && hardwareSpecificAfter.ValueKind == JsonValueKind.Object ? hardwareSpecificAfter : (JsonElement?)null;
                    foreach (var prop in hardwareSpecificAttributes)
                    {
                        string valueBefore = hashIdBefore.HasValue ? GetStringOrEmpty(hashIdBefore.Value, prop) : "";
                        string valueAfter = hashIdAfter.HasValue ? GetStringOrEmpty(hashIdAfter.Value, prop) : "";
                        if (!string.IsNullOrWhiteSpace(valueBefore) && !string.IsNullOrWhiteSpace(valueAfter) && !string.Equals(valueBefore.Trim(), valueAfter.Trim(), StringComparison.Ordinal)) return true;
                    }
                }
            }
            // Any unpaired "after" device is new, so it reports a change.
            for (int i = 0; i < compAfter.Count; i++)
            {
                if (used.Contains(i)) continue;
                return true;   // device added within this section
            }
        }
        return false;
    }

    // Picks the first unused candidate index, preferring one whose preferKey value equals the source's.
    private static bool TryTakeUnused(List<int> candidates, HashSet<int> used, JsonElement source, List<JsonElement> targets, string? preferKey, out int index)
    {
        index = -1;
        foreach (var c in candidates)
        {
            if (used.Contains(c)) continue;
            if (index < 0) index = c;
            if (preferKey == null || string.Equals(GetStringOrEmpty(source, preferKey).Trim(), GetStringOrEmpty(targets[c], preferKey).Trim(), StringComparison.OrdinalIgnoreCase)) { index = c; break; }
        }
        return index >= 0;
    }

    /// <summary>
    /// Returns the section's devices as a list, or an empty list when the key is absent or not an
    /// array.
    /// </summary>
    private static List<JsonElement> GetHardwareArray(JsonElement hardware, string key)
    {
        if (key == "KeyboardLayout")
        {
            // KeyboardLayout is either an array or an object holding the array.
            JsonElement keyboard, layout;
            if (TryGetHardwareArray(hardware, "KeyboardLayout", out keyboard)) return ToList(keyboard);
            return hardware.TryGetProperty("KeyboardLayout", out layout) && layout.ValueKind == JsonValueKind.Object
                && TryGetHardwareArray(layout, "Keyboard", out keyboard) ? ToList(keyboard) : new List<JsonElement>();
        }
        if (key == "ExpResource")
        {
            // Only entries without a resource id, or with the gpio one, are compared.
            return TryGetHardwareArray(hardware, "ExpResource", out var expResources)
                ? expResources.EnumerateArray().Where(e => !e.TryGetProperty("resourceId", out var resourceId)
                    || string.Equals(resourceId.GetString(), "gpio", StringComparison.OrdinalIgnoreCase)).ToList()
                : new List<JsonElement>();
        }
        if (!TryGetHardwareArray(hardware, key, out var section)) return new List<JsonElement>();
        var devices = new List<JsonElement>();
        foreach (var device in section.EnumerateArray()) devices.Add(device);
        return devices;
    }

    private static bool TryGetHardwareArray(JsonElement hardware, string key, out JsonElement value)
    {
        return hardware.TryGetProperty(key, out value) && value.ValueKind == JsonValueKind.Array;
    }

    private static List<JsonElement> ToList(JsonElement array)
    {
        var list = new List<JsonElement>();
        foreach (var element in array.EnumerateArray()) list.Add(element);
        return list;
    }

    // Returns the value of a property as a string, or "" when it is missing or null.
    private static string GetStringOrEmpty(JsonElement component, string name)
    {
        if (!component.TryGetProperty(name, out var value))
            return "";
        // Numbers are returned as their raw JSON text, so 1 and 1.0 compare as different. Objects
        // and arrays are returned as their JSON text.
        return value.ValueKind switch
        {
            JsonValueKind.String => value.GetString() ?? "",
            JsonValueKind.Number => value.ToString(),
            JsonValueKind.True => "true",
            JsonValueKind.False => "false",
            JsonValueKind.Null or JsonValueKind.Undefined => "",
            _ => value.ToString()
        };
    }

    /// <summary>
    /// Static fragment passed to OpenSideDrawerAsync; it renders only a SystemProfileSideDrawer.
    /// </summary>
    private static readonly RenderFragment SystemProfileContent = static builder =>
    {
        int seq = 0;
        builder.OpenComponent<SystemProfileSideDrawer>(seq++);
        builder.CloseComponent();
    };

    /// <summary>
    /// Unsubscribes every handler added in OnInitialized, so the shared UI state and service do not
    /// keep calling a disposed instance.
    /// </summary>
    public void Dispose()
    {
        UiState.PropertyChanged -= HandleUiStateChanged;
        LocalizeContext.LanguageChanged -= HandleUiStateChanged;
        SystemProfileService.ServiceReady -= OnSystemProfileReady;
        SystemProfileService.ServiceFailed -= OnSystemProfileFailed;
    }

    /// <summary>
    /// Identifies the eight expandable cards for the single-expansion logic.
    /// </summary>
    private enum CardEnum
    {
        System,
        Processor,
        Memory,
        Storage,
        Optical,
        Battery,
        PowerSupply,
        Thermal
    }
}
