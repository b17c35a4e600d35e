using ZALRIRA.SharedLib.Interfaces.Callables;
using Microsoft.AspNetCore.Components;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents;

/// <summary>
/// Interface für die anwendungsspezifische TestViewComponent-Komponente.
/// </summary>
public interface ITestViewComponent : IInvokeableComponent
{
    /// <summary>
    /// Event wird beim Abbruch ausgelöst
    /// </summary>
    public EventCallback OnCancelled { get; set; }

    /// <summary>
    /// Gets or sets the content to be rendered inside the execution dialog component.
    /// </summary>
    /// <remarks>Use this property to customize the content displayed within the execution dialog. The
    /// provided fragment is rendered when the dialog is shown, allowing for dynamic or reusable UI sections inside the
    /// dialog.</remarks>
    public RenderFragment ChildContent { get; set; }


    /// <summary>
    /// Name des aktuellen Tools.
    /// </summary>
    public string ToolName { get; set; }
}
