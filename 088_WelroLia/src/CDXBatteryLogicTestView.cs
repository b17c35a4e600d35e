/*
 * Blazor view for the battery logic test, with the JavaScript runtime and the tool framework
 * injected as properties.
 */
using WelroLia.ViewModels;
using WelroLia.Views;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System.Runtime.CompilerServices;
using ToolFrameworkPackage;

namespace WelroLia;

public partial class CDXBatteryLogicTestView : ViewBase<CDXBatteryLogicTestViewModel, CDXBatteryLogicTest>
{
    /// <summary>
    /// Both properties are set by component injection before the view runs, not by construction.
    /// </summary>
    [Inject]
    IJSRuntime JSRuntime { get; set; }
    [Inject]
    IToolFramework Context { get; set; }
}
