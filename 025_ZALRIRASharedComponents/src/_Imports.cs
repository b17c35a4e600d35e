/*
 * Brings namespaces into scope for this file only, since none of them is declared global. The
 * usings before the file-scoped namespace apply to the whole file, and those after it resolve
 * inside ZALRIRA.SharedComponents. The file also declares _Imports, a plain class with four
 * injected service properties and an empty Execute method.
 */
using ZALRIRA.SharedLib.Events;
using ZALRIRA.SharedLibCrossPlatform.Tools;
using ZALRIRA.BelraRo.Models.Algorithm;
using ZALRIRA.SharedComponents.Models;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components;
using ZALRIRA.SharedComponents.Services;
using ZALRIRA.SharedLib.Interfaces.Services;
using System.ComponentModel.DataAnnotations;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.DialogContentComponents;
using ZALRIRA.SharedLib.Events.BelraRo;
using ZALRIRA.SharedLib.Enums.BelraRo;
using ZALRIRA.BelraRo.Models.History;
using ZALRIRA.SharedLib.ApplicationSpecific.BelraRo.Models;
using ZALRIRA.ApiClients.BelraRo.Models;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Models;
using ZALRIRA.SharedLib.ApplicationSpecific;
using ZALRIRA.SharedLib.Log.ApplicationSpecific;
using ZALRIRA.SharedLib.Interfaces.ApplicationSpecific;
using ZALRIRA.SharedLib.Log.Events;
using ManagedServices.Events;
using Windows.Graphics;
using ZALRIRA.ApiClients.BelraRo.Localizations;
using ZALRIRA.BelraRo.Enums.BelraRoProcess;
using ZALRIRA.BelraRo.Enums;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLib.Models.BelraRoModels.Console;
using ZALRIRA.SharedLib;

namespace ZALRIRA.SharedComponents;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedOps;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.JSInterop;
using ToolFrameworkPackage.Tools.Abstractions;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.StandardComponents.AnimationComponents.Lottie;

/// <summary>
/// A plain class with no base type, so nothing here ties it to Blazor's component lifecycle.
/// </summary>
public class _Imports
{
    /// <summary>
    /// The [Inject] properties are filled only when Blazor's component activator creates the
    /// instance; on an instance created by any other route they stay null.
    /// </summary>
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject]
    private IUiState UiState { get; set; }

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; }

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }

    /// <summary>
    /// The body is empty, so calling this has no effect.
    /// </summary>
    protected void Execute()
    {
    }
}
