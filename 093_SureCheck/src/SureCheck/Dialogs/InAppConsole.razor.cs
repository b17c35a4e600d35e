/*
 * Code-behind for the in-app console's Razor content, with the shared localizer and localization
 * context injected.
 */
using ZALRIRA.SharedComponents.DialogComponents;
using Microsoft.AspNetCore.Components;
using System.Text.Json;
using ZALRIRA.SharedLib.Interfaces.Services;
using ToolFrameworkPackage;
using ZALRIRA.SharedLocalizer;

namespace SureCheck.Dialogs;
public partial class InAppConsoleContent
{
	[Inject]
	SharedLocalizerContext SharedLocalizerService { get; set; }

	[Inject]
	ILocalizeContext LocalizeContext { get; set; }
}
