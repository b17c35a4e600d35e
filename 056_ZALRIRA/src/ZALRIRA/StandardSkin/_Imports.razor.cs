/*
 * Gathers the namespace imports shared by the StandardSkin components in a class whose Execute
 * method is empty. Its four injected properties are private, so only members of this class can
 * reach them.
 */
using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models;
using ZALRIRA.StandardSkin;
using ZALRIRA.StandardSkin.Shared;
using Microsoft.JSInterop;
namespace ZALRIRA.StandardSkin
{
    public class _Imports
    {
        protected void Execute()
        {
        }
		/// <summary>
		/// The null! initializers only silence nullable warnings. Each property stays null until
		/// something assigns it.
		/// </summary>
		[Microsoft.AspNetCore.Components.InjectAttribute] private SharedLocalizer.SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
		[Microsoft.AspNetCore.Components.InjectAttribute] private SharedLib.Interfaces.State.IUiState UiState { get; set; } = null!;
		[Microsoft.AspNetCore.Components.InjectAttribute] private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; } = null!;
		[Microsoft.AspNetCore.Components.InjectAttribute] private SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; } = null!;
    }
}
