using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;

// Types the hardware tab of the system-profile comparison uses: its section and property names,
// the inventory field names its tables key on, the style strings of its section tables, the
// rendered form of a section and the dispatcher of its change batches.
namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents
{
    /// <summary>
    /// Field names of the hardware inventory; the tab's tables read them through nameof.
    /// </summary>
    internal sealed class HardwareDto
    {
        public HardwareDto Server { get; set; }
        public string ServerManufacturer { get; set; }
        public string ServerModel { get; set; }
        public string ServerSerialNumber { get; set; }
        public List<HardwareDto> Processors { get; set; }
        public string Amount { get; set; }
        public string ProcessorModel { get; set; }
        public string TotalCores { get; set; }
        public string TotalThreads { get; set; }
        public string MaxClockSpeed { get; set; }
        public string MaxClockSpeedUnit { get; set; }
        public HardwareDto TotalMemory { get; set; }
        public string TotalMemoryQuantity { get; set; }
        public string TotalMemoryUnit { get; set; }
        public string MaxSpeed { get; set; }
        public List<HardwareDto> Memories { get; set; }
        public string Caption { get; set; }
        public List<HardwareDto> Storages { get; set; }
        public string Name { get; set; }
        public string TotalStorageSize { get; set; }
        public string TotalFormattedStorageSize { get; set; }
        public string StorageTotalSize { get; set; }
        public string Type { get; set; }
        public List<HardwareDto> NetworkDevices { get; set; }
        public string MaxBandwidth { get; set; }
        public string MacAddress { get; set; }
        public List<HardwareDto> PowerSupplies { get; set; }
        public string MaxPowerCapacity { get; set; }
        public string Quantity { get; set; }
        public string Unit { get; set; }
        public List<HardwareDto> PCIDevices { get; set; }
        public string Bus { get; set; }
        public string Device { get; set; }
        public string Function { get; set; }
        public List<HardwareDto> GraphicCards { get; set; }
        public string Size { get; set; }
        public HardwareDto OperatingSystem { get; set; }
        public string SystemDirectory { get; set; }
        public string OperatingSystemVersion { get; set; }
        public string Serial { get; set; }
        public string SerialNumber { get; set; }
    }

    /// <summary>
    /// Sections of the hardware tab, in the order the tab shows them. Loc is the section key the
    /// rows are stored under; each key is its own name.
    /// </summary>
    internal sealed class HardwareName
    {
        private HardwareName(string loc) => Loc = loc;

        public string Loc { get; }

        public static readonly HardwareName ComputerName = new(nameof(ComputerName));
        public static readonly HardwareName BiosName = new(nameof(BiosName));
        public static readonly HardwareName ProcessorDetailsName = new(nameof(ProcessorDetailsName));
        public static readonly HardwareName VideoControllerDetailsName = new(nameof(VideoControllerDetailsName));
        public static readonly HardwareName LogicalDiskDetailsName = new(nameof(LogicalDiskDetailsName));
        public static readonly HardwareName PhysicalMemoryDetailsName = new(nameof(PhysicalMemoryDetailsName));
        public static readonly HardwareName AudioEndpointDetailsName = new(nameof(AudioEndpointDetailsName));
        public static readonly HardwareName ComPortDetailsName = new(nameof(ComPortDetailsName));
        public static readonly HardwareName WindowsComponentName = new(nameof(WindowsComponentName));
        public static readonly HardwareName ScopeComputerName = new(nameof(ScopeComputerName));
    }

    /// <summary>
    /// Properties of the hardware entries the tab formats itself. Loc is the JSON property name.
    /// </summary>
    internal sealed class HardwareProperty
    {
        private HardwareProperty(string loc) => Loc = loc;

        public string Loc { get; }

        public static readonly HardwareProperty MaxClockSpeed = new(nameof(MaxClockSpeed));
        public static readonly HardwareProperty FreeSpace = new(nameof(FreeSpace));
    }

    /// <summary>
    /// One section of the hardware tab as it renders: its header, its table and the callback that
    /// hands an approval change back to the tab.
    /// </summary>
    internal sealed record SectionRenderData(
        string SectionKey,
        RenderFragment Header,
        RenderFragment Content,
        bool Changed,
        Func<bool, Task> ApprovedChanged);

    /// <summary>
    /// Hands a batch of accepted hardware changes to the listeners of the system profile.
    /// </summary>
    internal static class BatchChangeDispatcher
    {
        public static Task DispatchAsync(List<(string SectionName, int InstanceIndex, Dictionary<string, string> OriginalValues)> batch)
            => SystemProfileChangeNotifier.NotifyAsync(batch);
    }

    /// <summary>
    /// Class names, inline styles and small markup of the hardware tab's section tables.
    /// </summary>
    internal static class MudBaseStyles
    {
        public const string SectionHeaderContainer = "hardware-section-header";
        public const string SectionHeaderIconContainer = "hardware-section-icon";
        public const string SectionHeaderTitle = "hardware-section-title";
        public const string ChangeBadgeMarkup = "<span class=\"hardware-section-changed\"></span>";

        public const string ChangedValueColor = "var(--hardware-changed-color)";
        public const string PreviousValueColor = "var(--hardware-original-color)";
        public const string ChangedRowBackground = "var(--hardware-changed-row-background)";

        public const string InformationTable = "hardware-table";
        public const string NumberColTh = "hardware-col";
        public const string LabelColThStyle = "width: 35%;";
        public const string ThSeparator = "";
        public const string TdSeparator = "";
        public const string TableBodySpacerMarkup = "";
        public const string InformationTableSeparatorRow = "<tr class=\"hardware-separator\"><td colspan=\"3\"></td></tr>";

        public const string InstanceRowStyle = "background-color: var(--hardware-new-row-background);";
        public const string InstanceCellStyle = "font-style: italic;";
        public const string NumberCol = "text-align: center;";
        public const string NumberColClickable = "text-align: center; white-space: nowrap;";
        public const string ValuePositionContainer = "hardware-cell";
        public const string ValueStatusInlineWrapper = "hardware-badge hardware-badge-new";
        public const string ValueStatusInlineWrapperRemoved = "hardware-badge hardware-badge-missing";

        public const string DiffRowOtsPrefix = "og-";
        public const string DiffRowOtsRowSeparator = "-";
        public const string DefaultStyle = "";
        public const string ChangedValueStyleSuffix = "; font-weight: 600;";
        public const string ChangedValueOpenStyle = " border-bottom: none;";
        public const string RowDetailsOpen = "hardware-row-open";
        public const string RowChangedStylePrefix = "background-color: ";
        public const string RowClickableCursor = "; cursor: pointer;";
        public const string NumberWithToggle = "hardware-row-number";
        public const string NumberToggleSpacer = "";
        public const string DiffRowExpandBtn = "hardware-row-toggle";
        public const string DiffRowExpandBtnOpen = " open";
        public const string DiffRowExpandBtnInlineStyle = "margin-left: 4px;";
        public const string DiffRowExpandIcon = "▾";
        public const string DiffRowPreviousLabel = "hardware-previous-label";
        public static readonly string[] DiffRowDetailBrackets = [" (", ")"];
        public const string DiffRowDetailRow = "hardware-original-row";
        public const string DetailRowStyleSuffix = ";";
        public const string DetailRowNumberCell = "<td></td>";
        public const string DetailRowTdSeparator = "";

        public const string InventoryActionsBar = "hardware-section-select";
        public const string ApprovalCheckboxLabel = "hardware-section-select-label";
        public const string TypeCheckbox = "checkbox";
        public const string Checked = "checked";
        public const string ApprovalCheckbox = "margin-right: 6px;";
        public const string ApprovalCheckboxLabelSpan = "<span>Select</span>";
    }
}
