/*
 * Declares three case-insensitive lookup tables that map a hardware section key to property names,
 * and renders one such section for a side-drawer comparison view. RenderSectionTable builds two
 * RenderFragments and adds them, with an approval callback, to renderedSections. The first is a
 * header with an optional icon, a localized title and a change badge; the second is a table of
 * property rows. In the table, IsRowAdded, IsRowRemoved and IsRowChanged sort each data row into
 * added, removed, changed or plain, and ToggleDetails expands a changed row to show the value from
 * GetCompareValue. The fragments read component state such as Mode, ShowChanges and IsReadOnly
 * each time they are invoked, not when RenderSectionTable runs.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.StandardComponents;
using ZALRIRA.StandardComponents.IconComponents;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

public partial class HardwareTab
{
    #region Hardware field definitions

    /// <summary>
    /// For each section key, holds the set of property names grouped under it. Both the outer keys
    /// and the inner sets compare case-insensitively, so "processors" and "Processors" reach the
    /// same entry and Contains on a set ignores case too. The entries are built with nameof, so
    /// renaming a HardwareDto property updates the strings here.
    /// </summary>
    private static readonly Dictionary<string, HashSet<string>> SummaryFields =
        new(StringComparer.OrdinalIgnoreCase)
        {
            // Server
            [nameof(HardwareDto.Server)] = new(StringComparer.OrdinalIgnoreCase)
            {
                nameof(HardwareDto.ServerManufacturer),
                nameof(HardwareDto.ServerModel),
                nameof(HardwareDto.ServerSerialNumber)
            },
            // Processors
            [nameof(HardwareDto.Processors)] = new(StringComparer.OrdinalIgnoreCase)
            {
                nameof(HardwareDto.Amount),
                nameof(HardwareDto.ProcessorModel),
                nameof(HardwareDto.TotalCores),
                nameof(HardwareDto.TotalThreads),
                nameof(HardwareDto.MaxClockSpeed),
                nameof(HardwareDto.MaxClockSpeedUnit)
            },
            // Memory
            [nameof(HardwareDto.TotalMemory)] = new(StringComparer.OrdinalIgnoreCase)
            {
                nameof(HardwareDto.TotalMemoryQuantity),
                nameof(HardwareDto.TotalMemoryUnit),
                nameof(HardwareDto.ProcessorModel),
                nameof(HardwareDto.TotalCores),
                nameof(HardwareDto.MaxSpeed)
            },
            // DIMMs
            [nameof(HardwareDto.Memories)] = new(StringComparer.OrdinalIgnoreCase)
            {
                nameof(HardwareDto.Amount),
                nameof(HardwareDto.Caption),
                nameof(HardwareDto.MaxSpeed),
                nameof(HardwareDto.TotalCores)
            },
            // Storage
            [nameof(HardwareDto.Storages)] = new(StringComparer.OrdinalIgnoreCase)
            {
                nameof(HardwareDto.Name),
                nameof(HardwareDto.TotalStorageSize),
                nameof(HardwareDto.TotalFormattedStorageSize)
            },
            // NetworkDevices
            [nameof(HardwareDto.NetworkDevices)] = new(StringComparer.OrdinalIgnoreCase)
            {
                nameof(HardwareDto.Amount),
                nameof(HardwareDto.MaxBandwidth),
                nameof(HardwareDto.MacAddress)
            },
            // PowerSupplies
            [nameof(HardwareDto.PowerSupplies)] = new(StringComparer.OrdinalIgnoreCase)
            {
                nameof(HardwareDto.Name),
                nameof(HardwareDto.MaxPowerCapacity),
                nameof(HardwareDto.Quantity),
                nameof(HardwareDto.Unit)
            },
            // PCIDevices
            [nameof(HardwareDto.PCIDevices)] = new(StringComparer.OrdinalIgnoreCase)
            {
                nameof(HardwareDto.Name),
                nameof(HardwareDto.Bus),
                nameof(HardwareDto.Device)
            },
            // GraphicCards
            [nameof(HardwareDto.GraphicCards)] = new(StringComparer.OrdinalIgnoreCase)
            {
                nameof(HardwareDto.Name),
                nameof(HardwareDto.Size),
                nameof(HardwareDto.Unit)
            },
            // OperatingSystem
            [nameof(HardwareDto.OperatingSystem)] = new(StringComparer.OrdinalIgnoreCase)
            {
                nameof(HardwareDto.Caption),
                nameof(HardwareDto.SystemDirectory),
                nameof(HardwareDto.OperatingSystemVersion)
            }
        };

    /// <summary>
    /// For each section, holds an ordered array of property names. Unlike SummaryFields, the inner
    /// values are arrays, so their order is kept but searching inside them is ordinal by default;
    /// only the section-key lookup ignores case.
    /// </summary>
    private static readonly Dictionary<string, string[]> HardwareDiffProps =
        new(StringComparer.OrdinalIgnoreCase)
        {
            [nameof(HardwareDto.Server)] =
            [
                nameof(HardwareDto.ServerManufacturer),
                nameof(HardwareDto.ServerModel),
                nameof(HardwareDto.ServerSerialNumber)
            ],
            [nameof(HardwareDto.Processors)] =
            [
                nameof(HardwareDto.Amount),
                nameof(HardwareDto.ProcessorModel),
                nameof(HardwareDto.Serial),
                nameof(HardwareDto.TotalThreads),
                nameof(HardwareDto.MaxClockSpeed),
                nameof(HardwareDto.MaxClockSpeedUnit)
            ],
            [nameof(HardwareDto.TotalMemory)] =
            [
                nameof(HardwareDto.TotalMemoryQuantity),
                nameof(HardwareDto.TotalMemoryUnit),
                nameof(HardwareDto.ProcessorModel),
                nameof(HardwareDto.Serial),
                nameof(HardwareDto.MaxSpeed)
            ],
            [nameof(HardwareDto.Memories)] =
            [
                nameof(HardwareDto.Caption),
                nameof(HardwareDto.Serial),
                nameof(HardwareDto.MaxSpeed)
            ],
            [nameof(HardwareDto.Storages)] =
            [
                nameof(HardwareDto.Name),
                nameof(HardwareDto.Type),
                nameof(HardwareDto.StorageTotalSize)
            ],
            [nameof(HardwareDto.NetworkDevices)] =
            [
                nameof(HardwareDto.SerialNumber),
                nameof(HardwareDto.Name),
                nameof(HardwareDto.ProcessorModel)
            ],
            [nameof(HardwareDto.PowerSupplies)] =
            [
                nameof(HardwareDto.Name),
                nameof(HardwareDto.Serial),
                nameof(HardwareDto.MaxPowerCapacity)
            ],
            [nameof(HardwareDto.PCIDevices)] =
            [
                nameof(HardwareDto.Name),
                nameof(HardwareDto.Device)
            ],
            [nameof(HardwareDto.GraphicCards)] =
            [
                nameof(HardwareDto.Name)
            ],
            [nameof(HardwareDto.OperatingSystem)] =
            [
                nameof(HardwareDto.Caption)
            ]
        };

    /// <summary>
    /// Maps each section key to a single property name. There is one entry for each of the same ten
    /// section keys used by the two tables above, and keys compare case-insensitively.
    /// </summary>
    private static readonly Dictionary<string, string> InstanceIdentityKey =
        new(StringComparer.OrdinalIgnoreCase)
        {
            [nameof(HardwareDto.Server)] = nameof(HardwareDto.Name),
            [nameof(HardwareDto.Processors)] = nameof(HardwareDto.Amount),
            [nameof(HardwareDto.TotalMemory)] = nameof(HardwareDto.Serial),
            [nameof(HardwareDto.Memories)] = nameof(HardwareDto.Serial),
            [nameof(HardwareDto.Storages)] = nameof(HardwareDto.SerialNumber),
            [nameof(HardwareDto.NetworkDevices)] = nameof(HardwareDto.SerialNumber),
            [nameof(HardwareDto.PowerSupplies)] = nameof(HardwareDto.Serial),
            [nameof(HardwareDto.PCIDevices)] = nameof(HardwareDto.Function),
            [nameof(HardwareDto.GraphicCards)] = nameof(HardwareDto.Name),
            [nameof(HardwareDto.OperatingSystem)] = nameof(HardwareDto.Caption)
        };

    #endregion

    #region Rendering

    /// <summary>
    /// Builds the header and body fragments for one section and registers them; it draws nothing
    /// itself. rows is a flat list in which a pair with a blank Name and a blank Value separates
    /// one instance block from the next, so a section with two instances arrives as A-rows, a
    /// separator, then B-rows. sectionChanged controls both the header badge and whether the
    /// approval checkbox appears.
    /// </summary>
    private void RenderSectionTable(
        string sectionKey,
        IconName sectionIcon,
        bool sectionChanged,
        List<(string Name, string Value)> rows)
    {
        // The header fragment is an outer container holding the optional icon, the localized title
        // from GetSectionTitle and, when sectionChanged is set, the change badge markup.
        RenderFragment header = builder =>
        {
            // The integer arguments are Blazor sequence numbers. They must stay fixed literals
            // tied to each source position so the renderer's diff can match frames between
            // renders, and they increase through this method.
            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", MudBaseStyles.SectionHeaderContainer);

            // When sectionIcon equals its type's default value, the icon wrapper and the Icon
            // component are left out, so the title comes first in the container.
            if (sectionIcon != default)
            {
                builder.OpenElement(19, "div");
                builder.AddAttribute(20, "class", MudBaseStyles.SectionHeaderIconContainer);
                builder.OpenComponent<Icon>(21);
                builder.AddComponentParameter(22, "Icon", sectionIcon);
                builder.AddComponentParameter(23, "Size", "Small");
                builder.AddComponentParameter(24, "Color", "Default");
                builder.CloseComponent();
                builder.CloseElement();
            }

            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", MudBaseStyles.SectionHeaderTitle);
            builder.AddContent(27, GetSectionTitle(sectionKey));
            builder.CloseElement();

            if (sectionChanged)
            {
                builder.AddMarkupContent(28, MudBaseStyles.ChangeBadgeMarkup);
            }

            builder.CloseElement();
        };

        // The body fragment is a three-column table (number, label, details) with one row per
        // property, optionally followed by an approval bar below the table.
        RenderFragment content = builder =>
        {
            // currentColor colors the label and value cells of changed rows; previousColor colors
            // the expanded detail row that shows the compared value.
            var currentColor = MudBaseStyles.ChangedValueColor;
            var previousColor = MudBaseStyles.PreviousValueColor;
            var rowBackground = Mode == CompareMode.Original
                ? MudBaseStyles.ChangedRowBackground
                : MudBaseStyles.ChangedRowBackground;
            // In Original mode the bracketed Previous tag goes on the main row's value; in the
            // other mode it goes on the expanded detail row instead.
            var isOriginalMode = Mode == CompareMode.Original;

            builder.OpenElement(30, "table");
            builder.AddAttribute(31, "class", MudBaseStyles.InformationTable);
            builder.AddAttribute(32, "style", "width:100%;");

            // The header row has a number column fixed at 24px, a label column and a details
            // column, with separator markup between each.
            builder.OpenElement(33, "thead");
            builder.OpenElement(34, "tr");

            builder.OpenElement(35, "th");
            builder.AddAttribute(36, "class", MudBaseStyles.NumberColTh);
            builder.AddAttribute(37, "style", "width:24px;");
            builder.AddContent(38, SharedLocalizerService.Localized.No);
            builder.CloseElement();

            builder.AddMarkupContent(39, MudBaseStyles.ThSeparator);
            builder.OpenElement(40, "th");
            builder.AddAttribute(41, "class", MudBaseStyles.NumberColTh);
            builder.AddAttribute(42, "style", MudBaseStyles.LabelColThStyle);
            builder.AddContent(43, SharedLocalizerService.Localized.Label);
            builder.CloseElement();

            builder.AddMarkupContent(44, MudBaseStyles.ThSeparator);
            builder.OpenElement(45, "th");
            builder.AddAttribute(46, "class", MudBaseStyles.NumberColTh);
            builder.AddContent(47, SharedLocalizerService.Localized.Details);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            // Spacer markup is placed between thead and tbody.
            builder.AddMarkupContent(48, MudBaseStyles.TableBodySpacerMarkup);
            builder.OpenElement(49, "tbody");

            // rowNum counts the blank separator rows passed, so it is the instance position that
            // IsRowAdded, IsRowRemoved, IsRowChanged and GetCompareValue take. index counts
            // instances starting at 1 and is the number shown to the user. Example: rows A1, A2,
            // sep, B1 give rowNum 0, 0, 1, and index 1 for A and 2 for B.
            var rowNum = 0;
            // isFirstRow is true for the first data row of each instance block, so the number, the
            // new or missing badge and the number-plus-toggle appear once per instance. It starts
            // true and is set true again after every separator. Example: rows A1, A2, sep, B1 give
            // isFirstRow true, false, true.
            var isFirstRow = true;
            var index = 1;
            // Each pair is either a separator or a property row; the counters above are updated in
            // place as the loop walks the flat list.
            foreach (var (name, value) in rows)
            {
                // Inter-instance separator: empty row between array-instance blocks
                if (string.IsNullOrWhiteSpace(name) && string.IsNullOrWhiteSpace(value))
                {
                    // A separator advances rowNum and index together and resets isFirstRow. Only a
                    // pair whose Name and Value are both blank counts as a separator; a blank name
                    // with a value still renders as a property row. Two separators in a row would
                    // advance both counters twice.
                    builder.AddMarkupContent(50, MudBaseStyles.InformationTableSeparatorRow);
                    rowNum++;
                    isFirstRow = true;
                    index++;
                    continue;
                }

                // With ShowChanges off, all three checks are false, so every row takes the plain
                // branch with the default style. isChanged is queried only when the row is neither
                // added nor removed, so those states take precedence; if both isAdded and
                // isRemoved were true, the added branch would win.
                var isAdded = ShowChanges && IsRowAdded(sectionKey, rowNum);
                var isRemoved = ShowChanges && IsRowRemoved(sectionKey, rowNum);
                var isChanged = !isAdded && !isRemoved && ShowChanges && IsRowChanged(sectionKey, rowNum, name);
                // The toggle id joins the prefix, the section key, the instance position and the
                // property name, so the same property in two instances of one section gets two
                // ids. Example: property Caption at position 1 of Memories gives prefix +
                // "Memories" + separator + "1" + separator + "Caption".
                var origToggleId = $"{MudBaseStyles.DiffRowOtsPrefix}{sectionKey}{MudBaseStyles.DiffRowOtsRowSeparator}{rowNum}{MudBaseStyles.DiffRowOtsRowSeparator}{name}";
                // Open state is checked only for changed rows, so an id that was left open earlier
                // has no effect once its row is no longer changed.
                var origDetailsOpen = isChanged && IsDetailsOpen(origToggleId);

                if (isAdded)
                {
                    // An added row uses plain instance styling with no change coloring and no
                    // toggle; the label comes from GetPropertyLabel, followed by the raw value.
                    builder.OpenElement(51, "tr");
                    builder.AddAttribute(52, "style", MudBaseStyles.InstanceRowStyle);
                    builder.OpenElement(53, "td");
                    builder.AddAttribute(54, "style", MudBaseStyles.NumberCol);
                    if (isFirstRow)
                    {
                        builder.AddContent(55, index);
                    }

                    builder.CloseElement();
                    builder.AddMarkupContent(56, MudBaseStyles.TdSeparator);
                    builder.OpenElement(57, "td");
                    builder.AddAttribute(58, "class", MudBaseStyles.ValuePositionContainer);
                    builder.AddAttribute(59, "style", MudBaseStyles.InstanceCellStyle);
                    builder.AddContent(60, GetPropertyLabel(name));
                    builder.CloseElement();
                    builder.AddMarkupContent(61, MudBaseStyles.TdSeparator);
                    builder.OpenElement(62, "td");
                    builder.AddAttribute(63, "class", MudBaseStyles.ValuePositionContainer);
                    builder.AddAttribute(64, "style", MudBaseStyles.InstanceCellStyle);
                    builder.AddContent(65, value);
                    if (isFirstRow)
                    {
                        builder.OpenElement(66, "span");
                        builder.AddAttribute(67, "class", MudBaseStyles.ValueStatusInlineWrapper);
                        // The badge wording depends on Mode: in Original mode an added row is
                        // marked as a new instance, otherwise as missing. The removed branch below
                        // uses the opposite pairing.
                        builder.AddContent(68, Mode == CompareMode.Original
                            ? SharedLocalizerService.Localized.NewInstance
                            : SharedLocalizerService.Localized.Missing);
                        builder.CloseElement();
                    }

                    builder.CloseElement();
                    builder.CloseElement();
                }
                else if (isRemoved)
                {
                    // A removed row has the same layout as an added row, but with the removed
                    // badge class and the wording swapped.
                    builder.OpenElement(69, "tr");
                    builder.AddAttribute(70, "style", MudBaseStyles.InstanceRowStyle);
                    builder.OpenElement(71, "td");
                    builder.AddAttribute(72, "style", MudBaseStyles.NumberCol);
                    if (isFirstRow)
                    {
                        builder.AddContent(73, index);
                    }

                    builder.CloseElement();
                    builder.AddMarkupContent(74, MudBaseStyles.TdSeparator);
                    builder.OpenElement(75, "td");
                    builder.AddAttribute(76, "class", MudBaseStyles.ValuePositionContainer);
                    builder.AddAttribute(77, "style", MudBaseStyles.InstanceCellStyle);
                    builder.AddContent(78, GetPropertyLabel(name));
                    builder.CloseElement();
                    builder.AddMarkupContent(79, MudBaseStyles.TdSeparator);
                    builder.OpenElement(80, "td");
                    builder.AddAttribute(81, "class", MudBaseStyles.ValuePositionContainer);
                    builder.AddAttribute(82, "style", MudBaseStyles.InstanceCellStyle);
                    builder.AddContent(83, value);
                    if (isFirstRow)
                    {
                        builder.OpenElement(84, "span");
                        builder.AddAttribute(85, "class", MudBaseStyles.ValueStatusInlineWrapperRemoved);
                        builder.AddContent(86, Mode == CompareMode.Original
                            ? SharedLocalizerService.Localized.Missing
                            : SharedLocalizerService.Localized.NewInstance);
                        builder.CloseElement();
                    }

                    builder.CloseElement();
                    builder.CloseElement();
                }
                else
                {
                    // For a changed row, the label and value cells share a color style built from
                    // currentColor and a suffix, plus an extra segment while its details are open;
                    // other rows get the default style.
                    var cellStyle = isChanged
                        ? string.Concat("color:", currentColor, MudBaseStyles.ChangedValueStyleSuffix,
                            origDetailsOpen ? MudBaseStyles.ChangedValueOpenStyle : string.Empty)
                        : MudBaseStyles.DefaultStyle;
                    var expandBtnClass = string.Concat(MudBaseStyles.DiffRowExpandBtn,
                        origDetailsOpen ? MudBaseStyles.DiffRowExpandBtnOpen : MudBaseStyles.DefaultStyle);

                    // This branch covers plain and changed rows. The row's class marks an open
                    // details state, and a changed row also gets the row background and a
                    // clickable cursor.
                    builder.OpenElement(87, "tr");
                    builder.AddAttribute(88, "class", origDetailsOpen ? MudBaseStyles.RowDetailsOpen : string.Empty);
                    builder.AddAttribute(89, "style", isChanged
                        ? string.Concat(MudBaseStyles.RowChangedStylePrefix, rowBackground, MudBaseStyles.RowClickableCursor)
                        : MudBaseStyles.DefaultStyle);
                    // Every row in this branch gets the click handler, but it toggles only when
                    // isChanged was true at render time. The lambda captures this iteration's
                    // isChanged and origToggleId, so each click toggles its own row.
                    builder.AddAttribute(90, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
                    {
                        if (isChanged)
                            ToggleDetails(origToggleId);
                    }));

                    builder.OpenElement(91, "td");
                    builder.AddAttribute(92, "style", MudBaseStyles.NumberColClickable);
                    // The number cell has four cases: a first changed row shows the index plus the
                    // expand button, a first unchanged row shows just the index, a later changed
                    // row shows only the button, and a later unchanged row leaves the cell empty.
                    if (isFirstRow && isChanged)
                    {
                        builder.OpenElement(93, "span");
                        builder.AddAttribute(94, "class", MudBaseStyles.NumberWithToggle);
                        builder.OpenElement(95, "span");
                        builder.AddContent(96, index);
                        builder.CloseElement();
                        builder.AddMarkupContent(97, MudBaseStyles.NumberToggleSpacer);
                        builder.OpenElement(98, "span");
                        builder.AddAttribute(99, "class", expandBtnClass);
                        builder.AddAttribute(100, "style", MudBaseStyles.DiffRowExpandBtnInlineStyle);
                        builder.AddAttribute(101, "title", SharedLocalizerService.Localized.Previous);
                        builder.AddContent(102, MudBaseStyles.DiffRowExpandIcon);
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    else if (isFirstRow)
                    {
                        builder.AddContent(103, index);
                    }
                    else if (isChanged)
                    {
                        builder.OpenElement(104, "span");
                        builder.AddAttribute(105, "class", expandBtnClass);
                        builder.AddAttribute(106, "style", MudBaseStyles.DiffRowExpandBtnInlineStyle);
                        builder.AddAttribute(107, "title", SharedLocalizerService.Localized.Previous);
                        builder.AddContent(108, MudBaseStyles.DiffRowExpandIcon);
                        builder.CloseElement();
                    }

                    builder.CloseElement();
                    builder.AddMarkupContent(109, MudBaseStyles.TdSeparator);
                    builder.OpenElement(110, "td");
                    builder.AddAttribute(111, "class", MudBaseStyles.ValuePositionContainer);
                    builder.AddAttribute(112, "style", cellStyle);
                    builder.AddContent(113, GetPropertyLabel(name));
                    builder.CloseElement();
                    builder.AddMarkupContent(114, MudBaseStyles.TdSeparator);
                    builder.OpenElement(115, "td");
                    builder.AddAttribute(116, "class", MudBaseStyles.ValuePositionContainer);
                    builder.AddAttribute(117, "style", cellStyle);
                    builder.AddContent(118, value);
                    // The bracketed Previous tag is added to the main value only for changed rows
                    // in Original mode.
                    if (isChanged && isOriginalMode)
                    {
                        builder.OpenElement(119, "span");
                        builder.AddAttribute(120, "class", MudBaseStyles.DiffRowPreviousLabel);
                        builder.AddContent(121, MudBaseStyles.DiffRowDetailBrackets[0]);
                        builder.AddContent(122, SharedLocalizerService.Localized.Previous);
                        builder.AddContent(123, MudBaseStyles.DiffRowDetailBrackets[1]);
                        builder.CloseElement();
                    }

                    builder.CloseElement();
                    builder.CloseElement();
                    // The detail row follows its main row directly and exists only while that
                    // row's toggle is open, which already implies the row is changed.
                    if (origDetailsOpen)
                    {
                        // GetCompareValue receives the same section, instance position and
                        // property as the change check, so it looks up the counterpart value for
                        // this exact cell.
                        var compareVal = GetCompareValue(sectionKey, rowNum, name);
                        var detailCellStyle = string.Concat("color:", previousColor, "!important;");
                        builder.OpenElement(124, "tr");
                        builder.AddAttribute(125, "class", MudBaseStyles.DiffRowDetailRow);
                        builder.AddAttribute(126, "style", string.Concat(MudBaseStyles.RowChangedStylePrefix, rowBackground, MudBaseStyles.DetailRowStyleSuffix));
                        builder.AddMarkupContent(127, MudBaseStyles.DetailRowNumberCell);
                        builder.OpenElement(128, "td");
                        builder.AddAttribute(129, "class", MudBaseStyles.ValuePositionContainer);
                        builder.AddAttribute(130, "style", detailCellStyle);
                        builder.AddContent(131, GetPropertyLabel(name));
                        builder.CloseElement();
                        builder.AddMarkupContent(132, MudBaseStyles.DetailRowTdSeparator);
                        builder.OpenElement(133, "td");
                        builder.AddAttribute(134, "class", MudBaseStyles.ValuePositionContainer);
                        builder.AddAttribute(135, "style", detailCellStyle);
                        // A null, empty or whitespace compare value shows the localized
                        // NotAvailable text instead of a blank cell.
                        builder.AddContent(136, string.IsNullOrWhiteSpace(compareVal) ? SharedLocalizerService.Localized.NotAvailable : compareVal);
                        // Outside Original mode, the Previous tag is shown here on the compared
                        // value rather than on the main row.
                        if (!isOriginalMode)
                        {
                            builder.OpenElement(137, "span");
                            builder.AddAttribute(138, "class", MudBaseStyles.DiffRowPreviousLabel);
                            builder.AddContent(139, MudBaseStyles.DiffRowDetailBrackets[0]);
                            builder.AddContent(140, SharedLocalizerService.Localized.Previous);
                            builder.AddContent(141, MudBaseStyles.DiffRowDetailBrackets[1]);
                            builder.CloseElement();
                        }

                        builder.CloseElement();
                        builder.CloseElement();
                    }
                }

                // This runs after added, removed and plain rows alike, so only the first data row
                // after the start or after a separator counts as first.
                isFirstRow = false;
            }

            // These close tbody and then table, so the approval bar is rendered after the table
            // rather than inside it.
            builder.CloseElement();
            builder.CloseElement();
            // The approval checkbox appears only when editing is allowed and the section reports a
            // change. Its checked state is read from IsApproved on each render.
            if (!IsReadOnly && sectionChanged)
            {
                builder.OpenElement(142, "div");
                builder.AddAttribute(143, "class", MudBaseStyles.InventoryActionsBar);
                builder.OpenElement(144, "label");
                builder.AddAttribute(145, "class", MudBaseStyles.ApprovalCheckboxLabel);
                builder.OpenElement(146, "input");
                builder.AddAttribute(147, "type", MudBaseStyles.TypeCheckbox);
                builder.AddAttribute(148, MudBaseStyles.Checked, IsApproved(sectionKey));

                // The new checked value in the event arguments is not read; ToggleApproveAsync is
                // called with only the section key.
                builder.AddAttribute(149, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this,
                    () => ToggleApproveAsync(sectionKey)));

                builder.AddAttribute(150, "style", MudBaseStyles.ApprovalCheckbox);
                builder.CloseElement();
                builder.AddMarkupContent(151, MudBaseStyles.ApprovalCheckboxLabelSpan);
                builder.CloseElement();
                builder.CloseElement();
            }
        };

        // The section is queued with its key, both fragments, the changed flag and a callback that
        // forwards an approval value to SetSectionApprovedAsync for this key.
        renderedSections.Add(new SectionRenderData(sectionKey, header, content, sectionChanged,
            approved => SetSectionApprovedAsync(sectionKey, approved)));
    }

    #endregion
}
