/*
 * Carries the data shown for one driver update as plain settable properties with no logic:
 * descriptive text, model, class and manufacturer, version and date details, and status flags. A
 * new item starts with Icon set to IconName.Error and Selected set to true.
 */
using System;
using ZALRIRA.StandardComponents.IconComponents;

namespace ZALRIRA.SharedLib.Models.DriverUpdateModels;

public class DriverInfoItem
{
    public string? Title { get; set; }
    public string? Description { get; set; }
    public IconName Icon { get; set; } = IconName.Error;
    public bool Selected { get; set; } = true;
    public string? DriverModel { get; set; }
    public string? DriverClass { get; set; }
    public string? DriverManufacturer { get; set; }
    public int Type { get; set; }
    public string? UninstallationNotes { get; set; }
    public string? SupportUrl { get; set; }
    public bool IsPresent { get; set; }
    public bool IsDownloaded { get; set; }
    public bool IsInstalled { get; set; }
    public bool RebootRequired { get; set; }
    public string? UpdateVersion { get; set; }
    public string? CurrentVersion { get; set; }
    public DateTime? DriverVerDate { get; set; }
    public string? DriverHardwareID { get; set; }
}
