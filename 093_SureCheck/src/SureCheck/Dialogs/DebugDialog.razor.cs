/*
 * Code-behind for the debug dialog's Razor content, with a blank layout and the shared localizer
 * and localization context injected.
 */
using ZALRIRA.SharedComponents.DialogComponents;
using Microsoft.AspNetCore.Components;
using System.Text.Json;
using static ZALRIRA.SharedComponents.DialogComponents.Dialog;
using ZALRIRA.SharedLib.Interfaces.Services;
using ToolFrameworkPackage;
using ZALRIRA.SharedLocalizer;

namespace SureCheck.Dialogs;
[Layout(typeof(BlankLayout))]
public partial class DebugDialogContent
{
	[Inject]
	SharedLocalizerContext SharedLocalizerService { get; set; }

	[Inject]
	ILocalizeContext LocalizeContext { get; set; }
}
