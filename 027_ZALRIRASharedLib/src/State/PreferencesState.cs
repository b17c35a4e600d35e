/*
 * Holds the user's preferences in memory and works out the active language, theme, color scheme
 * and font size from them, falling back to defaults while nothing is loaded. InitializeAsync loads
 * the preferences through IUserPreferencesService once, or creates fresh ones, then subscribes to
 * their changes and runs SetToDefaultSkinAsync. After that, every property change on the
 * preferences object is forwarded to this object's listeners and saved in the background. Other
 * callers should run InitializeAsync first, because SetSelectedLanguageItem and SetIsInitialLaunch
 * do nothing while UserPreferences is null.
 */
using ZALRIRA.SharedLib.AbstractClasses;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using static ZALRIRA.SharedLocalizer.SharedLocalizerContext;
using ToolFrameworkPackage;
using System.Globalization;
using System.ComponentModel;
using Task = System.Threading.Tasks.Task;

namespace ZALRIRA.SharedLib.State;

public class PreferencesState : BaseNotifyPropertyChanges, IPreferencesState
{
    private readonly IUserPreferencesService _userPreferencesService;
    private readonly ILocalizeContext _localizeContext;
    private readonly LocalizedContent _sharedLocalizerService;
    private readonly Dictionary<string, KeyValuePair<string, string>> _supportedLanguages;
    private readonly ISystemInformation _systemInformation;
    private bool _initializing;
    private bool _initialized;
    /// <summary>
    /// True only when the service returned stored preferences, so SetToDefaultSkinAsync leaves the
    /// user's saved theme choices alone.
    /// </summary>
    private bool _loadedPreferences;
    private string _baseFontSize = Defaults.BaseFontSize;

    public PreferencesState(IUserPreferencesService userPreferencesService,
        ILocalizeContext localizeContext,
        LocalizedContent sharedLocalizerService,
        Dictionary<string, KeyValuePair<string, string>> supportedLanguages,
        ISystemInformation systemInformation)
    {
        _userPreferencesService = userPreferencesService;
        _localizeContext = localizeContext;
        _sharedLocalizerService = sharedLocalizerService;
        _supportedLanguages = supportedLanguages;
        _systemInformation = systemInformation;
        // Distinct display names, so two codes that map to the same name appear only once.
        Languages = supportedLanguages.Values.Select(x => x.Value).Distinct().ToArray();
    }

    public bool ActiveIsInitialLaunch => UserPreferences?.IsInitialLaunch ?? true;
    public IEnumerable<string> Languages { get; }
    public string ActiveLanguage => UserPreferences?.ActiveLanguage ?? Defaults.DefaultLanguage;
    /// <summary>
    /// Reverse lookup from display name to code; with no match FirstOrDefault yields a default pair
    /// whose Key is null, so the default code is used instead, which also happens right after
    /// initialization while ActiveLanguage is empty.
    /// </summary>
    public string ActiveLanguageCode => _supportedLanguages.FirstOrDefault(x => x.Value.Value == ActiveLanguage).Key ?? Defaults.DefaultLanguageCode;
    public string ActiveLanguageCodeFiveLetter => LocalizationHelpers.ToFiveLetterLanguageCode(ActiveLanguageCode);
    public bool Initializing
    {
        get => _initializing;
        private set => SetProperty(ref _initializing, value);
    }
    public bool Initialized
    {
        get => _initialized;
        private set => SetProperty(ref _initialized, value);
    }
    public bool DefaultSkinSet { get; private set; }
    public ApplicationTheme? DefaultSkin { get; private set; }
    /// <summary>
    /// Fallback chain: the preference's theme, then the product-family default skin, then
    /// HpStandard.
    /// </summary>
    public ApplicationTheme ActiveAppTheme => UserPreferences?.DisplayOptions.ApplicationTheme ?? DefaultSkin ?? ApplicationTheme.HpStandard;
    public ColorTheme ActiveColorTheme => UserPreferences?.DisplayOptions.ColorTheme ?? ColorTheme.Standard;
    public UserPreferences? UserPreferences { get; private set; }
    
    public bool? OsClorThemeDetected => UserPreferences?.DisplayOptions.OsColorThemeDetected;
    
    
    /// <summary>
    /// Read from the current thread's culture on each access, so it follows culture changes on that
    /// thread.
    /// </summary>
    public Calendar SystemCalendar => Thread.CurrentThread.CurrentCulture.Calendar;
    
    public string BaseFontSize
    {
        get => _baseFontSize;
        private set => SetProperty(ref _baseFontSize, value);
    }

    public async Task InitializeAsync()
    {
        // Guards against running twice, both after success and while a call is still in progress.
        if(Initialized || Initializing)
            return;

        Initializing = true;

        try
        {
            try
            {
                UserPreferences = await _userPreferencesService.GetUserPreferencesAsync();
                // Recorded before the fallback below replaces a null result with a fresh object.
                _loadedPreferences = UserPreferences is not null;

                if (UserPreferences is null)
                {
                    UserPreferences = new UserPreferences();
                }

                // Clearing the language means the first SetSelectedLanguageItem call, even with
                // the saved language, is not skipped and still pushes it to the localize context.
                // This runs before the handler below is attached, so it triggers no save.
                UserPreferences.ActiveLanguage = string.Empty;
                UserPreferences.SubscribeToDisplayOptionChanges();
                UserPreferences.PropertyChanged += OnUserPreferencesPropertyChanged;

                // Set before SetToDefaultSkinAsync so that call finds UserPreferences filled and
                // does not start initialization again.
                Initialized = true;

                await SetToDefaultSkinAsync();
            }
            catch (Exception)
            {
            }
        }
        finally
        {
            // Exceptions are swallowed, and a failure before Initialized is set leaves it false,
            // so a later call may retry.
            Initializing = false;
        }
    }

    private void OnUserPreferencesPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        RaisePropertyChanged(sender, e);
        // Fire-and-forget save; it is not awaited, and its errors are swallowed in
        // AutoSaveUserPreferencesAsync.
        Task.Run(AutoSaveUserPreferencesAsync);
    }

    public void SetSelectedLanguageItem(string language)
    {
        // No-op before initialization or when the language is unchanged.
        if(UserPreferences == null || UserPreferences.ActiveLanguage == language)
            return;

        _localizeContext.Language = language;
        UserPreferences.ActiveLanguage = language;

    }

    public void SetIsInitialLaunch(bool isInitialLaunch)
    {
        if(UserPreferences is null || UserPreferences.IsInitialLaunch == isInitialLaunch)
            return;

        UserPreferences.IsInitialLaunch = isInitialLaunch;

        // Raised by hand so listeners of this object see the change.
        RaisePropertyChanged(this, new PropertyChangedEventArgs(nameof(UserPreferences)));
    }

    public void NotifyActiveThemeChanged()
    {
        RaisePropertyChanged(this, new PropertyChangedEventArgs(nameof(ActiveAppTheme)));
    }

    public void NotifySystemFontChanged()
    {
        RaisePropertyChanged(this, new PropertyChangedEventArgs(nameof(BaseFontSize)));
    }

    public async Task SetToDefaultSkinAsync()
    {
        if (UserPreferences == null)
        {
            // Returns at once if another initialization is already running; the loop below then
            // waits for it.
            await InitializeAsync();
        }

        const int maxWaitMs = 10000; // Maximum 10 seconds
        var waitedMs = 0;
        
        // Polls every 250 ms, at most 40 times, then carries on even if initialization has not
        // finished.
        while (Initialized == false && Initializing == true && waitedMs < maxWaitMs)
        {
            await Task.Delay(250);
            waitedMs += 250;
        }

        // Still null after a failed or timed-out initialization, so there is nothing to apply the
        // skin to.
        if(UserPreferences == null)
            return;

        DefaultSkin = _systemInformation.HpProductFamily.GetDefaultUiTheme();

        if (_loadedPreferences == false)
        {
            // Only fresh preferences receive defaults: OsColorThemeDetected true with
            // PreviousOsDarkMode true gives Dark, and any other combination gives Standard.
            UserPreferences.DisplayOptions.ApplicationTheme = DefaultSkin.Value;

            UserPreferences.DisplayOptions.ColorTheme = UserPreferences.DisplayOptions.OsColorThemeDetected == true
                ? UserPreferences.DisplayOptions.PreviousOsDarkMode == true ? ColorTheme.Dark : ColorTheme.Standard // This user has been here before, and osColorTheme was detected, so we're using the same as the OS
                : ColorTheme.Standard; // This user is new, and osColorTheme was not detected, so we're using the standard color theme
        }

        DefaultSkinSet = true;

        // Saves in every case, including when stored preferences were loaded and left unchanged.
        await SavePreferencesAsync();
    }

    public void SetBaseFontSize(string cssFontSize)
    {
        BaseFontSize = cssFontSize;
    }
    
    private async Task AutoSaveUserPreferencesAsync()
    {
        try
        {
            await SavePreferencesAsync();
        }
        catch (Exception)
        {
        }
    }

    public Task SavePreferencesAsync()
    {
        if(UserPreferences is null)
            return Task.CompletedTask;

        return _userPreferencesService.UpdateUserPreferencesAsync(UserPreferences);
    }
}
