/*
 * Maps each ToolGroupEnumerator value to the data a tool-group button needs: an icon, a test
 * category and the text for its label. Each method is a pure switch with a fallback arm, so every
 * enum value gets a result and none of them throws. The fallbacks are IconName.CheckCircle for the
 * icon, TestCategory.DeviceCheck for the category and the enum's own name for the label. Only the
 * listed groups get a LangResources entry.
 */
namespace ZALRIRA.SharedLib.Extensions;

using ToolFrameworkPackage;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.SharedLib.Enums;

/// <summary>
/// Each of the three switches lists a different set of groups. For example, SystemFastTest has no
/// icon arm, so it gets CheckCircle. Its category is SystemFastTest, and its label is
/// LangResources.ToolGroupButton_SystemFastTest. Restart and DeviceCareNoShutdown share the Replay
/// icon. DataSanitization gets a label but no icon of its own, while DataSanitizationFast gets an
/// icon but falls back to its name for the label. A group added to the enum gets all three
/// fallbacks until an arm is added for it in each switch.
/// </summary>
public static class ToolGroupEnumeratorExtensions
{
    /// <summary>
    /// Gibt das Icon für eine ToolGroup zurück.
    /// </summary>
    public static IconName GetIcon(this ToolGroupEnumerator toolGroup) =>
        toolGroup switch
        {
            ToolGroupEnumerator.DeviceCheck    => IconName.Check,
            ToolGroupEnumerator.Update         => IconName.Refresh,
            ToolGroupEnumerator.PowerOnHours        => IconName.Timer,
            ToolGroupEnumerator.Batch               => IconName.QueuePlayNext,
            ToolGroupEnumerator.DeviceCare          => IconName.TrendingUp,
            ToolGroupEnumerator.Cleaning            => IconName.CleanHands,
            ToolGroupEnumerator.DeviceCheckExtended => IconName.BugReport,
            ToolGroupEnumerator.DataSanitizationFast => IconName.Speed,
            ToolGroupEnumerator.Shutdown     => IconName.HourglassEmpty,
            ToolGroupEnumerator.Restart      => IconName.Replay,
            ToolGroupEnumerator.DeviceCareNoShutdown  => IconName.Replay,
            ToolGroupEnumerator.DataTransfer => IconName.Transform,
            ToolGroupEnumerator.BaseCheckAndErasing => IconName.PackagingSealed,            _                                => IconName.CheckCircle
        };

    /// <summary>
    /// Konvertiert eine ToolGroup in den entsprechenden TestCategory-Enum.
    /// </summary>
    public static TestCategory ToTestCategory(this ToolGroupEnumerator groupEnum) =>
        groupEnum switch
        {
            ToolGroupEnumerator.SystemExtensiveTest => TestCategory.SystemExtensiveTest,
            ToolGroupEnumerator.SystemFastTest      => TestCategory.SystemFastTest,
            _                                       => TestCategory.DeviceCheck
        };

    /// <summary>
    /// Gibt für das Enum den Lokalisierungsschlüssel zurück.
    /// </summary>
    public static string LocalizedKey(this ToolGroupEnumerator groupEnum) =>
        groupEnum switch
        {
            ToolGroupEnumerator.Restart               => LangResources.ToolGroupButton_Restart,
            ToolGroupEnumerator.BaseCheckAndErasing   => LangResources.ToolGroupButton_BaseCheckAndErasing,
            ToolGroupEnumerator.DeviceCare            => LangResources.ToolGroupButton_DeviceCare,
            ToolGroupEnumerator.DeviceCheckExtended   => LangResources.ToolGroupButton_DeviceCheckExtended,
            ToolGroupEnumerator.SystemExtensiveTest   => LangResources.ToolGroupButton_SystemExtensiveTest,
            ToolGroupEnumerator.SystemFastTest        => LangResources.ToolGroupButton_SystemFastTest,
            ToolGroupEnumerator.DataSanitization      => LangResources.ToolGroupButton_DataSanitization,
            ToolGroupEnumerator.DataTransfer          => LangResources.ToolGroupButton_DataTransfer,
            _                                         => groupEnum.ToString()
        };
}
