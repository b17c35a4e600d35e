/*
 * Holds the user's saved preferences, with change notifications for language, first-launch and
 * privacy flags, and owns the DisplayOptions instance.
 */
using ZALRIRA.SharedLib.AbstractClasses;
using ZALRIRA.SharedLib.Models.SystemModels;
using System.ComponentModel;

namespace ZALRIRA.SharedLib.Models.UserPreferencesModels;

public class UserPreferences : BaseNotifyPropertyChanges
{
    private bool _isInitialLaunch;
    private string _activeLanguage = string.Empty;

    public UserPreferences()
    {
        DisplayOptions = new DisplayOptions();
    }

    /// <summary>
    /// Must be called for display changes to surface here; each call adds another subscription, so
    /// two calls duplicate every relayed event, and PropertyChanging is not relayed.
    /// </summary>
    public void SubscribeToDisplayOptionChanges()
    {
        DisplayOptions.PropertyChanged += DisplayOptions_PropertyChanged;
    }

    private void DisplayOptions_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        RaisePropertyChanged(sender, e);
    }

    public string ActiveLanguage
    {
        get => _activeLanguage;
        set => SetProperty(ref _activeLanguage, value);
    }

    public bool IsInitialLaunch
    {
        get => _isInitialLaunch;
        set => SetProperty(ref _isInitialLaunch, value);
    }

    /// <summary>
    /// An object initializer can replace the constructor's instance, so subscribe afterwards to
    /// attach the handler to the instance kept.
    /// </summary>
    public DisplayOptions DisplayOptions { get; init; }
    public bool BHM_Check { get; set; }

    private bool _privacyOptedIn;
    public bool PrivacyOptedIn
    {
        get => _privacyOptedIn;
        set => SetProperty(ref _privacyOptedIn, value);
    }
    public DeviceImage? CachedDeviceImage { get; set; }
}
