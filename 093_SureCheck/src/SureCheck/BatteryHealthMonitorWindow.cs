/*
 * Base window for the battery prompts. It holds the localized text, updater, logger and
 * preferences service, and subclasses supply the option to change and the three buttons.
 * Remind-later closes the window. Change-setting disables the buttons, asks BatteryHealthUpdater
 * to apply Option, then shows a restart message or logs a failure event. Do-not-show sets the
 * BHM_Check preference and saves it, and hyperlinks open through the shell.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using IXVEVO.ClientManagement;
using ZALRIRA.SharedLib.Interfaces.Services;
using static ZALRIRA.SharedLocalizer.SharedLocalizerContext;
using ToolFrameworkPackage;
using ToolFrameworkPackage.LogRecordModels;

namespace SureCheck;

public abstract class BatteryHealthMonitorWindow : ThemedWindow
{
    protected readonly LocalizedContent _localizedContent;
    protected readonly BatteryHealthUpdater _batteryHealthUpdater;
    protected readonly IxtaRixEventLogger _logger;
    protected readonly IUserPreferencesService _preferencesService;

    protected abstract BatteryHealthUpdater.Options Option { get; }
    protected abstract Button RemindMeLaterButton { get; }
    protected abstract Button RestartButton { get; }
    protected abstract Button DoNotShowAgainButton { get; }

    public BatteryHealthMonitorWindow(
        LocalizedContent localizedContent,
        BatteryHealthUpdater batteryHealthUpdater,
        IxtaRixEventLogger logger,
        IServiceProvider services,
        IUserPreferencesService userPreferencesService)
        :base(services)
    {
        _localizedContent = localizedContent;
        _batteryHealthUpdater = batteryHealthUpdater;
        _logger = logger;
        this._preferencesService = userPreferencesService;
    }
    protected virtual void RemindMeLaterClick(object sender, RoutedEventArgs e)
    {
        Hide();
        Close();
    }

    /// <summary>
    /// All three buttons are disabled before the await so they can't be clicked again while
    /// SetOption runs. Whether SetOption returns true, returns false or throws, the buttons and
    /// cursor are reset and the window closes.
    /// </summary>
    protected virtual async void ChangeSettingClick(object sender, RoutedEventArgs e)
    {
        RemindMeLaterButton.IsEnabled = false;
        RestartButton.IsEnabled = false;
        DoNotShowAgainButton.IsEnabled = false;
        Cursor = Cursors.Wait;
        InvalidateVisual();

        try
        {
            var result = await _batteryHealthUpdater.SetOption(Option);
            if (result)
            {
                MessageBox.Show(this, _localizedContent.UserManualRestartMessage, _localizedContent.Restart);
            }
            else
            {
                // A false result is logged like an exception. No dialog appears because no
                // dialogMessage is passed.
                HandleSetSettingsFailed(ex: new ApplicationException($"Unable to change the setting for {Option}"));
            }
        }
        catch (Exception ex)
        {
            HandleSetSettingsFailed(ex: ex);
        }

        Cursor = null;
        RemindMeLaterButton.IsEnabled = true;
        RestartButton.IsEnabled = true;
        DoNotShowAgainButton.IsEnabled = true;
        Hide();
        Close();
    }

    /// <summary>
    /// Shows a dialog only when dialogMessage is non-blank, then logs a recoverable-failure record
    /// with event ID 418 without awaiting it. FaultingModule is the assembly of the method that
    /// threw; an exception that was never thrown has no TargetSite, so the value falls back to this
    /// window's assembly.
    /// </summary>
    protected virtual void HandleSetSettingsFailed(string dialogMessage = null, Exception ex = null)
    {
        if (!string.IsNullOrWhiteSpace(dialogMessage))
        {
            MessageBox.Show(this, dialogMessage, _localizedContent.ExceptionOccurred);
        }

        var eventRecord = new ExceptionEventRecord
        {
            ToolNameInvariant = "Application",
            StartTime = DateTime.Now,
            StopTime = DateTime.Now,
            Result = State.RecoverableFailed,
            FaultingModule = ex?.TargetSite?.DeclaringType?.Assembly?.FullName ?? this.GetType().Assembly.FullName
        };

        _ = _logger.ErrorAsync("BatteryHealthMonitorWindow", (EventLoggerInstanceId)418L, eventRecord);
    }

    protected virtual void DisableNotificationClick(object sender, RoutedEventArgs e)
    {
        // .Result blocks the UI thread until the preferences are loaded. The save below is not
        // awaited, and it runs even when the loaded preferences were null.
        var userPreferences = _preferencesService.GetUserPreferencesAsync().Result;
        if (userPreferences != null)
            userPreferences.BHM_Check = true;

        _ = _preferencesService.UpdateUserPreferencesAsync(userPreferences);
        Hide();
        Close();
    }

    protected virtual void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
    {
        ProcessStart(e.Uri.AbsoluteUri);
        e.Handled = true;
    }

    /// <summary>
    /// Cancels the close and hides the window instead, so a window with this handler stays alive
    /// after Close and can be shown again.
    /// </summary>
    protected virtual void Window_Closing(object sender, CancelEventArgs e)
    {
        e.Cancel = true;
        Hide();
    }

    /// <summary>
    /// UseShellExecute lets a URL open in the default browser instead of being started as an
    /// executable.
    /// </summary>
    protected static Process ProcessStart(string fileName)
    {
        return Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
    }
}
