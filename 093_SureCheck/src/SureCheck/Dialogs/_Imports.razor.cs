/*
 * Partial _Imports class with an empty Execute method and the shared localizer and localization
 * context injected as properties.
 */
using ZALRIRA.SharedComponents.DialogComponents;
using ZALRIRA.SharedComponents.JsInterop;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.JsInterop;
using ToolFrameworkPackage;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace SureCheck.Dialogs;

public partial class _Imports
{
    protected void Execute()
    {

    }

    [Inject]
    SharedLocalizerContext SharedLocalizerService { get; set; }

	[Inject]
    ILocalizeContext LocalizeContext { get; set; }
}
