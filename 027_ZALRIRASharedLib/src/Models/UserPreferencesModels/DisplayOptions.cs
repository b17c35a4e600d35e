/*
 * Stores the user's font, theme and color-theme choices and raises change notifications for them
 * through the base class. Changes inside SystemFontInformation are relayed as changes of that one
 * property, so a listener on DisplayOptions also hears about system font edits.
 */
using ZALRIRA.SharedLib.AbstractClasses;
using ZALRIRA.SharedLib.Enums;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace ZALRIRA.SharedLib.Models.UserPreferencesModels;

public class DisplayOptions : BaseNotifyPropertyChanges
{
    private ApplicationFontFamily _fontFamily;
    private ApplicationTheme _appTheme = ApplicationTheme.HpStandard;
    private ColorTheme _colorTheme;

    public SystemFontInformation SystemFontInformation { get; } = new SystemFontInformation();

    public DisplayOptions()
    {
        SystemFontInformation.PropertyChanging += SystemFontInformation_PropertyChanging;
        SystemFontInformation.PropertyChanged += SystemFontInformation_PropertyChanged;
    }

    public ApplicationFontFamily FontFamily
    {
        get => _fontFamily;
        set => SetProperty(ref _fontFamily, value);
    }
    public ApplicationTheme ApplicationTheme
    {
        get => _appTheme;
        set
        {
            // Recorded on every assignment before SetProperty runs, so setting the current theme
            // again makes the previous theme equal the current one.
            PreviousApplicationTheme = _appTheme;
            SetProperty(ref _appTheme, value);
        }
    }

    public ColorTheme ColorTheme
    {
        get => _colorTheme;
        set => SetProperty(ref _colorTheme, value);
    }

    /// <summary>
    /// These two flags are plain properties and raise no change notifications.
    /// </summary>
    public bool? OsColorThemeDetected { get; set; }
    public bool? PreviousOsDarkMode { get; set; }
    /// <summary>
    /// Written only inside this class, by the ApplicationTheme setter; it stays null until that
    /// setter first runs.
    /// </summary>
    public ApplicationTheme? PreviousApplicationTheme { get; private set; }

    [JsonIgnore]
    [Newtonsoft.Json.JsonIgnore]
    public bool DarkModeEnabled => _colorTheme == ColorTheme.Dark;

    private void SystemFontInformation_PropertyChanging(object? sender, PropertyChangingEventArgs e)
    {
        RaisePropertyChanging(sender, new PropertyChangingEventArgs(nameof(SystemFontInformation)));
    }
    private void SystemFontInformation_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        RaisePropertyChanged(sender, new PropertyChangedEventArgs(nameof(SystemFontInformation)));
    }
}
