using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.SharedComponents.ApplicationFrame.CommonComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.TabPageComponents;
using ZALRIRA.SharedComponents.ConstructionUserManadgement.Constructorscreen.EditComponets;
using ZALRIRA.SharedComponents.Moruby;
using ZALRIRA.SharedComponents.StandardComponent;
using ZALRIRA.SharedComponents.StandardComponent.Keyboards;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardBody;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardBody.StandardGridBody;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardHeader;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardTab;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardTab.StandardTabItem;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardTab.StandardTabItem.StandardModalTabItem;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardTab.StandardTabItem.StandardProcessTabItem;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardTab.StandardTabItem.StandardUserControl.StandardBody;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardTab.StandardTabItem.StandardUserControl.StandardControlHistory;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardTab.StandardTabItem.StandardUserControl.StandardHeader;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardTab.StandardTabItem.StandardUserControl.StandardStartHisView;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardTab.StandardTabItem.StandardUserControl.StandardStatusView;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardTab.StandardTabItem.StandardUserControl.StandardToolBar;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardTab.StandardTabItem.StandardUserControl.StandardUpdateHisView;
using ZALRIRA.SharedComponents.StandardComponent.StandardUserControl.StandardToolBar;
using ZALRIRA.SharedLib.Interfaces.MethoneAPIs;
using ZALRIRA.SharedLib.Interfaces.SingleSignonControllerAPI.Dto.RealmMethone.PermissionStatus;
using ZALRIRA.SharedLib.Interfaces.SingleSignonControllerAPI.Dto.RealmMethone.Ssoresult.Login;
using ZALRIRA.SharedLib.Interfaces.SingleSignonControllerAPI.Dto.RealmPlatform.Ssoresult._Base;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models;
using ZALRIRA.SharedLib.Models.State;
using ZALRIRA.SharedLocalizer.Models.Config;
using ZALRIRA.SharedLocalizer.Models.Loginless;
using ZALRIRA.SharedLocalizer.Models.PreferencesComponent;
using ZALRIRA.StandardSkin;
using ZALRIRA.StandardSkin.Shared;
using Microsoft.JSInterop;
namespace ZALRIRA.StandardSkin
{
    /// <summary>
    /// Holds the shared using directives for the skin's components; Execute is empty and the
    /// injected properties are not read here.
    /// </summary>
    public class _Imports
    {
        protected void Execute()
        {
        }
		[Microsoft.AspNetCore.Components.InjectAttribute] private SharedLocalizer.SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
		[Microsoft.AspNetCore.Components.InjectAttribute] private SharedLib.Interfaces.State.IUiState UiState { get; set; } = null!;
		[Microsoft.AspNetCore.Components.InjectAttribute] private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; } = null!;
		[Microsoft.AspNetCore.Components.InjectAttribute] private SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; } = null!;
    }
}
