using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

public static class SystemProfileWarningCode
{
    // A SYSTEM PROFILE CHANGED (SPC) warning code is "<prefix>" followed by one character per section
    // in the fixed ordering below. A '0' means "no change recorded"; any other character is the
    // section's indicator. A hardware code and a software code can be combined with '|'.
    private const char NoChangeChar = '0';
    /// <summary>
    /// The separator cannot appear inside a single code, so Describe splits a combined code on its
    /// first occurrence and treats the left side as hardware and the right side as software.
    /// </summary>
    private const char CombinedSeparator = '|';
    private const string HardwarePrefix = "H_SP";
    private const string SoftwarePrefix = "S_SP";

    // ---------------- hardware ----------------
    private static readonly string[] HardwareSections =
    [
        HardwareComponentTypes.MotherboardComponent,
        HardwareComponentTypes.ProcessorComponent,
        HardwareComponentTypes.NetworkDeviceComponent,
        HardwareComponentTypes.BluetoothDeviceComponent,
        HardwareComponentTypes.DisplayDeviceComponent,
        HardwareComponentTypes.AudioDeviceComponent,
        HardwareComponentTypes.DiskDriveComponent,
        HardwareComponentTypes.PhysicalMemoryComponent,
        HardwareComponentTypes.BiosComponent,
        HardwareComponentTypes.EmbeddedControllerComponent
    ];

    /// <summary>
    /// Lookups ignore case, so "motherboardcomponent" finds the same indicator. The keys must match
    /// HardwareSections, because a section with no entry here stays '0' in Build and is left out of
    /// the legend.
    /// </summary>
    private static readonly Dictionary<string, char> HardwareIndicators =
        new(StringComparer.OrdinalIgnoreCase)
        {
            [HardwareComponentTypes.MotherboardComponent] = '1',
            [HardwareComponentTypes.ProcessorComponent] = '2',
            [HardwareComponentTypes.NetworkDeviceComponent] = '3',
            [HardwareComponentTypes.BluetoothDeviceComponent] = '4',
            [HardwareComponentTypes.DisplayDeviceComponent] = '5',
            [HardwareComponentTypes.AudioDeviceComponent] = '6',
            [HardwareComponentTypes.DiskDriveComponent] = '7',
            [HardwareComponentTypes.PhysicalMemoryComponent] = '8',
            [HardwareComponentTypes.BiosComponent] = '9',
            [HardwareComponentTypes.EmbeddedControllerComponent] = 'O',
        };

    // ---------------- software -----------------
    private static readonly string[] SoftwareSections =
    [
        SoftwareComponentTypes.Hpsetup,
        SoftwareComponentTypes.HpCac,
        SoftwareComponentTypes.SoftPaq,
        SoftwareComponentTypes.Sureconnect,
        SoftwareComponentTypes.Slp,
        SoftwareComponentTypes.Ariadne,
        SoftwareComponentTypes.Hssc,
        SoftwareComponentTypes.BiosUpdate,
        SoftwareComponentTypes.SampleMissing,
        SoftwareComponentTypes.Swims,
        SoftwareComponentTypes.UefiDiagnostics
    ];

    /// <summary>
    /// Every entry in SoftwareSections needs a key here. Indicators only have to be different from
    /// '0'; parsing reports any non-'0' character as changed, whatever the character is.
    /// </summary>
    private static readonly Dictionary<string, char> SoftwareIndicators =
        new(StringComparer.OrdinalIgnoreCase)
        {
            [SoftwareComponentTypes.Hpsetup] = '1',
            [SoftwareComponentTypes.HpCac] = '2',
            [SoftwareComponentTypes.SoftPaq] = '3',
            [SoftwareComponentTypes.Sureconnect] = '4',
            [SoftwareComponentTypes.Slp] = '5',
            [SoftwareComponentTypes.Ariadne] = '6',
            [SoftwareComponentTypes.Hssc] = '7',
            [SoftwareComponentTypes.BiosUpdate] = '8',
            [SoftwareComponentTypes.SampleMissing] = '9',
            [SoftwareComponentTypes.Swims] = 'S',
            [SoftwareComponentTypes.UefiDiagnostics] = 'U',
        };

    /// <summary>Number of individually changeable HARDWARE component sections encoded in a code.</summary>
    public static int HardwareComponentCount => HardwareSections.Length;

    /// <summary>Number of individually changeable SOFTWARE sections encoded in a code.</summary>
    public static int SoftwareComponentCount => SoftwareSections.Length;

    // ---------------- hardware generation -----------------

    /// <summary>
    /// Builds an "H_SP" hardware code from the frontline SPC event changes, marking every section
    /// whose name appears in the changes. Returns the all-zero code when there are no changes.
    /// </summary>
    public static string GenerateHardwareCode(
        IEnumerable<(string SectionName, int NumberOfSamples, Dictionary<string, string> TraceResult)>? changes)
    {
        if (changes is null)
        {
            return BuildEmptyHardwareCode();
        }

        // Duplicate section names collapse into one entry, so a section reported in several events
        // is marked once. Names that are not hardware sections are collected but never written
        // into the code.
        HashSet<string> changedSections = new(StringComparer.OrdinalIgnoreCase);
        foreach ((string sectionName, _, _) in changes)
        {
            changedSections.Add(sectionName);
        }

        return BuildHardwareCode(changedSections);
    }

    /// <summary>Builds an "H_SP" code from a set of changed hardware sections.</summary>
    public static string BuildHardwareCode(IReadOnlySet<string>? changedSections) =>
        Build(HardwarePrefix, HardwareSections, HardwareIndicators, changedSections);

    /// <summary>Builds an "H_SP" code with every hardware section marked "no change" (all zeros).</summary>
    public static string BuildEmptyHardwareCode() => HardwarePrefix + new string(NoChangeChar, HardwareSections.Length);

    /// <summary>Lists the hardware section names marked changed in an "H_SP" code. Empty when nothing changed.</summary>
    public static IReadOnlyList<string> ParseHardwareCode(string? warningCode) =>
        ParseSections(HardwarePrefix, HardwareSections, warningCode);

    /// <summary>True when an "H_SP" code indicates at least one changed hardware section.</summary>
    public static bool HasAnyHardwareChanges(string? warningCode) =>
        HasAnyChanges(HardwarePrefix, HardwareSections.Length, warningCode);

    // ---------------- software generation -----------------

    /// <summary>Builds an "S_SP" software code from the frontline SPC event changes (section name keyed).</summary>
    public static string GenerateSoftwareCode(
        IEnumerable<(string SectionName, int NumberOfSamples, Dictionary<string, string> TraceResult)>? changes)
    {
        if (changes is null)
        {
            return BuildEmptySoftwareCode();
        }

        // Software section names can arrive in any case and may repeat; Build only looks up names
        // that appear in SoftwareSections.
        HashSet<string> changedSections = new(StringComparer.OrdinalIgnoreCase);
        foreach ((string sectionName, _, _) in changes)
        {
            changedSections.Add(sectionName);
        }

        return BuildSoftwareCode(changedSections);
    }

    /// <summary>Builds an "S_SP" code from a set of changed software sections.</summary>
    public static string BuildSoftwareCode(IReadOnlySet<string>? changedSections) =>
        Build(SoftwarePrefix, SoftwareSections, SoftwareIndicators, changedSections);

    /// <summary>Builds an "S_SP" code with every software section marked "no change" (all zeros).</summary>
    public static string BuildEmptySoftwareCode() => SoftwarePrefix + new string(NoChangeChar, SoftwareSections.Length);

    /// <summary>Lists the software section names marked changed in an "S_SP" code.</summary>
    public static IReadOnlyList<string> ParseSoftwareCode(string? warningCode) =>
        ParseSections(SoftwarePrefix, SoftwareSections, warningCode);

    /// <summary>True when an "S_SP" code indicates at least one changed software section.</summary>
    public static bool HasAnySoftwareChanges(string? warningCode) =>
        HasAnyChanges(SoftwarePrefix, SoftwareSections.Length, warningCode);

    // ---------------- combined hardware + software -----------------

    /// <summary>
    /// Combines a hardware code and a software code into a single warning string. When both carry
    /// changes they are joined with '|' (hardware first, then software); when only one carries changes
    /// it is returned as-is; otherwise an empty combined code (both sides all-zero) is returned.
    /// </summary>
    public static string CombineWarningCodes(string? hardwareCode, string? softwareCode)
    {
        // A code counts only if it has the right prefix and exact length and at least one non-'0'
        // character. An all-zero code or a malformed code is dropped, as if it had not been given.
        bool hasHardware = !string.IsNullOrWhiteSpace(hardwareCode) && HasAnyHardwareChanges(hardwareCode);
        bool hasSoftware = !string.IsNullOrWhiteSpace(softwareCode) && HasAnySoftwareChanges(softwareCode);

        if (hasHardware && hasSoftware)
        {
            return hardwareCode + CombinedSeparator + softwareCode;
        }

        if (hasHardware)
        {
            return hardwareCode!;
        }

        if (hasSoftware)
        {
            return softwareCode!;
        }

        // When neither side has changes, the result is the full combined all-zero form. For the
        // current tables that is "H_SP0000000000|S_SP00000000000", with 10 and 11 zeros.
        return BuildEmptyHardwareCode() + CombinedSeparator + BuildEmptySoftwareCode();
    }

    // ---------------- legend -----------------

    /// <summary>The indicator character for a hardware or software section name (e.g. MotherboardComponent -> '1').</summary>
    public static char GetSectionIndicator(string section)
    {
        // Hardware is checked first, so a name present in both tables gets its hardware indicator.
        // An unknown name returns '0', the same value that marks "no change".
        return HardwareIndicators.TryGetValue(section, out char hardware)
            ? hardware
            : SoftwareIndicators.TryGetValue(section, out char software) ? software : NoChangeChar;
    }

    /// <summary>
    /// Turns a (possibly combined) warning code into a readable summary that lists the changed
    /// sections after each code. A code without a known prefix is returned unchanged.
    /// </summary>
    public static string Describe(string? warningCode)
    {
        if (string.IsNullOrWhiteSpace(warningCode))
        {
            return string.Empty;
        }

        if (warningCode.Contains(CombinedSeparator))
        {
            // The limit of 2 keeps any later '|' characters inside the software part, and that
            // part then fails the exact-length check.
            string[] parts = warningCode.Split(CombinedSeparator, 2);
            string hardware = Summarize(parts[0], HardwarePrefix, HardwareSections);
            string software = Summarize(parts.Length > 1 ? parts[1] : null, SoftwarePrefix, SoftwareSections);
            // A side that is empty or blank is dropped, so the joining ", " only appears when both
            // sides produced text.
            return string.Join(", ", new[] { hardware, software }.Where(part => !string.IsNullOrWhiteSpace(part)));
        }

        if (warningCode.StartsWith(HardwarePrefix, StringComparison.Ordinal))
        {
            return Summarize(warningCode, HardwarePrefix, HardwareSections);
        }

        if (warningCode.StartsWith(SoftwarePrefix, StringComparison.Ordinal))
        {
            return Summarize(warningCode, SoftwarePrefix, SoftwareSections);
        }

        return warningCode;
    }

    /// <summary>
    /// The symbol -> section legend, rendered from this table: a title line, then the hardware
    /// symbols and the software symbols, each listed as <c>[indicator]-section</c>.
    /// </summary>
    public static string GetLegend()
    {
        StringBuilder builder = new();
        builder.AppendLine("System profile symbol codes:");
        builder.Append("Hardware symbol codes: ");

        for (int index = 0; index < HardwareSections.Length; index++)
        {
            if (HardwareIndicators.TryGetValue(HardwareSections[index], out char indicator))
            {
                builder.Append($"[{indicator}]-{DisplayName(HardwareSections[index])}, ");
            }
        }

        builder.AppendLine();
        builder.Append("Software symbol codes: ");

        for (int index = 0; index < SoftwareSections.Length; index++)
        {
            if (SoftwareIndicators.TryGetValue(SoftwareSections[index], out char indicator))
            {
                builder.Append($"[{indicator}]-{DisplayName(SoftwareSections[index])}, ");
            }
        }

        // TrimEnd only removes whitespace, so the ", " after the last software entry leaves a
        // trailing comma behind.
        return builder.ToString().TrimEnd();
    }

    // ---------------- helpers -----------------

    private static string Summarize(string? code, string prefix, string[] sectionOrder)
    {
        if (string.IsNullOrWhiteSpace(code))
        {
            return string.Empty;
        }

        IReadOnlyList<string> changedSections = ParseSections(prefix, sectionOrder, code);
        // A code with no changes, or one that could not be parsed, is returned as it is, without a
        // "(changed: ...)" suffix.
        return changedSections.Count == 0
            ? code
            : $"{code} - (changed: {string.Join(", ", changedSections.Select(DisplayName))})";
    }

    private static string DisplayName(string section) => section == SoftwareComponentTypes.SampleMissing ? "H_SAMPLE" : section;

    private static string Build(
        string prefix,
        string[] sectionOrder,
        Dictionary<string, char> indicators,
        IReadOnlySet<string>? changedSections)
    {
        // The buffer sits on the stack, sized by the section count: 10 for hardware, 11 for
        // software.
        Span<char> state = stackalloc char[sectionOrder.Length];
        state.Fill(NoChangeChar);

        if (changedSections is not null)
        {
            for (int index = 0; index < sectionOrder.Length; index++)
            {
                // A section is marked only when it is both in the changed set and in the indicator
                // table, so extra names in the set have no effect.
                if (changedSections.Contains(sectionOrder[index]) && indicators.TryGetValue(sectionOrder[index], out char indicator))
                {
                    state[index] = indicator;
                }
            }
        }

        return prefix + new string(state);
    }

    private static IReadOnlyList<string> ParseSections(string prefix, string[] sectionOrder, string? warningCode)
    {
        // Empty when the code can't be understood or nothing changed.
        if (string.IsNullOrWhiteSpace(warningCode)
            || !warningCode.StartsWith(prefix, StringComparison.Ordinal)
            || warningCode.Length != prefix.Length + sectionOrder.Length)
        {
            return Array.Empty<string>();
        }

        List<string> changedSections = new();
        ReadOnlySpan<char> payload = warningCode.AsSpan(prefix.Length);
        // The length check above already guarantees payload.Length == sectionOrder.Length, so the
        // second bound is never the one that stops the loop.
        for (int index = 0; index < sectionOrder.Length && index < payload.Length; index++)
        {
            if (payload[index] != NoChangeChar)
            {
                changedSections.Add(sectionOrder[index]);
            }
        }

        return changedSections;
    }

    private static bool HasAnyChanges(string prefix, int sectionCount, string? warningCode)
    {
        if (string.IsNullOrWhiteSpace(warningCode)
            || !warningCode.StartsWith(prefix, StringComparison.Ordinal)
            || warningCode.Length != prefix.Length + sectionCount)
        {
            return false;
        }

        ReadOnlySpan<char> payload = warningCode.AsSpan(prefix.Length);
        foreach (char value in payload)
        {
            if (value != NoChangeChar)
            {
                return true;
            }
        }

        return false;
    }
}
