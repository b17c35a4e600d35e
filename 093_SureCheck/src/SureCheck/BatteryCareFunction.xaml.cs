/*
 * Shows the battery care function prompt, filling its XAML text blocks and buttons from localized
 * content. All click behavior comes from the base window, which relies on the Option and the
 * button mappings declared here.
 */
using System.Windows;
using System.Windows.Controls;
using IXVEVO.ClientManagement;
using ZALRIRA.SharedLib.Interfaces.Services;
using static ZALRIRA.SharedLocalizer.SharedLocalizerContext;
using ToolFrameworkPackage;
using ToolFrameworkPackage.LogRecordModels;

namespace SureCheck;

public partial class BatteryCareFunction : BatteryHealthMonitorWindow
{
    private readonly IUserPreferencesService _userPreferencesService;
    /// <summary>
    /// The base window asks BatteryHealthUpdater to apply this setting when Button2, mapped as
    /// RestartButton, is clicked.
    /// </summary>
    protected override BatteryHealthUpdater.Options Option => BatteryHealthUpdater.Options.EnableBatteryCareFunction;
    protected override Button RemindMeLaterButton => Button1;
    protected override Button RestartButton => Button2;
    protected override Button DoNotShowAgainButton => Button3;

    public BatteryCareFunction(LocalizedContent localizedContent, BatteryHealthUpdater  batteryHealthUpdater, IxtaRixEventLogger logger, IServiceProvider service, IUserPreferencesService userPreferencesService)
        : base(localizedContent, batteryHealthUpdater, logger, service, userPreferencesService)
    {
        // The XAML is loaded first so that the Block and Button elements exist before their text
        // is set.
        InitializeComponent();
        BlockTitle.Text = _localizedContent.BatteryCareFunction;
        Block1.Text = _localizedContent.DetectedBcfSetTo100;
        Block2.Text = _localizedContent.BatteryCareFunctionDescription;

        Button1.Content = _localizedContent.RemindMeLater;
        Button2.Content = _localizedContent.EnableBatteryCareFunctionBtn;
        Button3.Content = _localizedContent.DoNotShowThisMessageAgain;
    }
}
