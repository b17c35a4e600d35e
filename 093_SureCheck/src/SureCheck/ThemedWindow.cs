using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.WpfControls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using ToolFrameworkPackage;

namespace SureCheck
{
    /// <summary>
    /// Provides a common theming and settings-change handling for all SureCheck windows.
    /// Listens for user-preference and OS color-mode changes, re-applies the standard dialog
    /// chrome brushes, and keeps the message-box font size in sync with the OS.
    /// </summary>
    public class ThemedWindow : CustomizableWindow, IDisposable
    {
        #region private fields

        protected readonly ILocalizeContext _localizeContext;
        protected readonly IPreferencesState _preferencesState;
        protected readonly SharedLocalizerContext.LocalizedContent _sharedLocalizedContent;
        protected readonly IUiState _uiState;

        // Cache of the last applied theme values so ApplyActiveTheme only re-writes brushes
        // when the active theme actually changes.
        private ApplicationTheme? _prevAppTheme;
        private ColorTheme? _prevColorTheme;

        #endregion private fields

        /// <summary>
        /// Initializes a new instance of <see cref="ThemedWindow"/>, wires up preference state,
        /// and subscribes to setting-change notifications.
        /// </summary>
        public ThemedWindow(IServiceProvider services)
        {
            _localizeContext = services.GetRequiredService<ILocalizeContext>();
            _preferencesState = services.GetRequiredService<IPreferencesState>();
            _sharedLocalizedContent = services.GetRequiredService<SharedLocalizerContext>().Localized;
            _uiState = services.GetRequiredService<IUiState>();

            // The language item is set before any theme or language is applied, so the first
            // ApplyActiveLanguage below sees the current selection.
            _preferencesState.SetSelectedLanguageItem(_localizeContext.Language);
            // If preferences are not loaded yet, the reconcile runs later from the Initialized
            // property-change notification instead.
            if (_preferencesState.Initialized)
            {
                UpdateColorThemeSetting();
            }

            // The first call always writes brushes, because both cached theme values start as null
            // and never equal the active ones.
            ApplyActiveTheme();
            ApplyActiveLanguage();
            // These three subscriptions are undone in Dispose; a window that is closed without
            // Dispose stays reachable from the static SystemEvents hook.
            _preferencesState.PropertyChanged += HandleStatePropertyChanged;
            base.OnOsDarkModeChanged += DebugDialog_OnOsDarkModeChanged;
            SystemEvents.DisplaySettingsChanged += HandleDisplaySettignsChanged;
        }

        /// <summary>Handles display-settings change events.</summary>
        private void HandleDisplaySettignsChanged(object? sender, EventArgs e)
        {
        }

        /// <summary>
        /// Responds to relevant <see cref="IPreferencesState"/> property changes by
        /// refreshing theme and language settings.
        /// </summary>
        private void HandleStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(IPreferencesState.Initialized):
                    UpdateColorThemeSetting();
                    break;
                // These cases match property names as literal strings, so renaming a property on
                // the preferences state silently stops the refresh.
                case "ApplicationTheme":
                case "ColorTheme":
                    ApplyActiveTheme();
                    break;
                case "ActiveLanguage":
                    ApplyActiveLanguage();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Persists the new OS dark-mode setting when the OS color theme has been detected
        /// and it differs from the active color theme.
        /// </summary>
        private async Task DebugDialog_OnOsDarkModeChanged(bool darkModeOn)
        {
            // The handler persists a change only after an OS colour theme has been detected. It
            // also needs loaded preferences and an active theme that differs, so repeated
            // notifications with the same value do not save again.
            ColorTheme osValue = darkModeOn ? ColorTheme.Dark : ColorTheme.Light;
            // Only persist if we've detected an OS color theme before and preferences exist.
            if (OsColorThemeDetected && _preferencesState.UserPreferences != null && _preferencesState.ActiveColorTheme != osValue)
            {
                // The stored dark-mode flag is updated together with the theme, so a later
                // UpdateColorThemeSetting sees no difference and does not save again.
                _preferencesState.UserPreferences.DisplayOptions.ColorTheme = osValue;
                _preferencesState.UserPreferences.DisplayOptions.PreviousOsDarkMode = darkModeOn;
                await _preferencesState.SavePreferencesAsync();
            }
        }

        /// <summary>
        /// Reconciles the persisted color-theme preference with the current OS dark-mode
        /// setting when the stored value differs from the live OS value.
        /// </summary>
        private async void UpdateColorThemeSetting()
        {
            // Nothing to do if preferences haven't loaded yet or no change occurred.
            if (_preferencesState.UserPreferences == null ||
                _preferencesState.UserPreferences.DisplayOptions.PreviousOsDarkMode
                == IsOsDarkModeEnabled)
            {
                // The stored flag equals the live OS flag, so there is nothing to reconcile and no
                // save happens.
                return;
            }

            // Capture the OS color-mode information for future reference.
            _preferencesState.UserPreferences.DisplayOptions.OsColorThemeDetected = OsColorThemeDetected;
            _preferencesState.UserPreferences.DisplayOptions.PreviousOsDarkMode = IsOsDarkModeEnabled;

            // Without a detected OS theme, the active theme is kept and only the OS flags are
            // saved.
            ColorTheme newColorTheme = OsColorThemeDetected ?
                (IsOsDarkModeEnabled ? ColorTheme.Dark : ColorTheme.Light) :
                    _preferencesState.ActiveColorTheme;

            if (_preferencesState.ActiveColorTheme != newColorTheme)
            {
                _preferencesState.UserPreferences.DisplayOptions.ColorTheme = newColorTheme;
            }

            // This save runs whenever the OS flag changed, even when the colour theme stays the
            // same.
            await _preferencesState.SavePreferencesAsync();
        }

        #region BaseDialog

        /// <summary>Re-applies the current font size preference on layout (e.g., after a scale change).</summary>
        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            // This runs on every arrange pass, so ApplyFontSize must stay cheap and only notify
            // when the size really differs.
            ApplyFontSize();
            return base.ArrangeOverride(arrangeBounds);
        }

        /// <summary>
        /// Keeps the message-box font-size preference synchronized with the OS font size.
        /// If a size difference is detected, notifies settings change so child sizes update.
        /// </summary>
        private void ApplyFontSize()
        {
            FontInformation? fontInfo = _preferencesState.UserPreferences?.DisplayOptions?.SystemFontInformation?.MessageBoxFontFamily;
            // The stored size is a float and the system value is a double, so the comparison is
            // done after narrowing the system value. After assignment, the stored value matches
            // and later passes do nothing.
            if (fontInfo is not null && fontInfo.Size != (float)SystemFonts.MessageFontSize)
            {
                fontInfo.Size = (float)SystemFonts.MessageFontSize;
                _preferencesState.NotifySystemFontChanged();
            }
        }

        /// <summary>
        /// Keeps the dialog chrome (close, min, max buttons) in sync with the active app theme,
        /// but skips re-applying brushes when the active theme hasn't changed.
        /// </summary>
        protected void ApplyActiveTheme()
        {
            const byte opaqueGray = 255;
            const byte dimGray = 210;
            const byte lightGray = 233;
            const byte transparency = 122;
            // Both values are compared, so a change to either the app theme or the colour theme
            // alone still re-applies the brushes.
            if (_prevAppTheme == _preferencesState.ActiveAppTheme && _prevColorTheme == _preferencesState.ActiveColorTheme)
            {
                return;
            }

            // Keep track of previous theme to avoid reapplying the same theme.
            _prevAppTheme = _preferencesState.ActiveAppTheme;
            _prevColorTheme = _preferencesState.ActiveColorTheme;

            switch (_preferencesState.ActiveAppTheme)
            {
                case ApplicationTheme.Light:
                // System is treated like Light here. Dark brushes apply only when the colour theme
                // is explicitly Dark, so any other colour value falls back to light.
                case ApplicationTheme.System:
                    if (_preferencesState.ActiveColorTheme != ColorTheme.Dark)
                    {
                        ChromeBorderBrush = new SolidColorBrush(Color.FromArgb(dimGray, lightGray, lightGray, lightGray));
                        ControlButtonBackgroundBrush = Brushes.White;
                        ControlButtonForegroundBrush = Brushes.Black;
                        ControlButtonBackgroundHoverBrush = new SolidColorBrush(Color.FromArgb(transparency, lightGray, lightGray, lightGray));
                        ControlButtonForegroundHoverBrush = Brushes.Black;
                        ContentContainerBackgroundBrush = new SolidColorBrush(Color.FromArgb(opaqueGray, lightGray, lightGray, lightGray));
                        ContentTextForegroundBrush = Brushes.Black;
                        AccentButtonBrush = new SolidColorBrush(Color.FromArgb(opaqueGray, 2, 74, 216));
                        AccentButtonHoverBrush = new SolidColorBrush(Color.FromArgb(opaqueGray, 2, 74, 216));
                        TitleBarBackgroundBrush = Brushes.White;
                        TitleBarForegroundBrush = Brushes.Black;
                    }
                    else
                    {
                        ChromeBorderBrush = new SolidColorBrush(Color.FromRgb(32, 32, 32));
                        ControlButtonBackgroundBrush = Brushes.Black;
                        ControlButtonForegroundBrush = Brushes.White;
                        ControlButtonBackgroundHoverBrush = new SolidColorBrush(Color.FromArgb(transparency, lightGray, lightGray, lightGray));
                        ControlButtonForegroundHoverBrush = Brushes.White;
                        ContentContainerBackgroundBrush = new SolidColorBrush(Color.FromRgb(32, 32, 32));
                        ContentTextForegroundBrush = Brushes.White;
                        AccentButtonBrush = new SolidColorBrush(Color.FromArgb(opaqueGray, 109, 208, 251));
                        AccentButtonHoverBrush = new SolidColorBrush(Color.FromArgb(opaqueGray, 220, 255, 255));
                        TitleBarBackgroundBrush = Brushes.Black;
                        TitleBarForegroundBrush = Brushes.White;
                    }

                    break;
                default:
                    // In this branch only Dark selects dark brushes. The title bar uses 28,28,28
                    // here, while the Light/System dark case uses plain black.
                    if (_preferencesState.ActiveColorTheme == ColorTheme.Dark)
                    {
                        ChromeBorderBrush = new SolidColorBrush(Color.FromRgb(32, 32, 32));
                        ControlButtonBackgroundBrush = Brushes.Black;
                        ControlButtonForegroundBrush = Brushes.White;
                        ControlButtonBackgroundHoverBrush = new SolidColorBrush(Color.FromArgb(transparency, lightGray, lightGray, lightGray));
                        ControlButtonForegroundHoverBrush = Brushes.White;
                        ContentContainerBackgroundBrush = new SolidColorBrush(Color.FromRgb(32, 32, 32));
                        ContentTextForegroundBrush = Brushes.White;
                        AccentButtonBrush = new SolidColorBrush(Color.FromArgb(opaqueGray, 109, 208, 251));
                        AccentButtonHoverBrush = new SolidColorBrush(Color.FromArgb(opaqueGray, 220, 255, 255));
                        TitleBarBackgroundBrush = new SolidColorBrush(Color.FromArgb(opaqueGray, 28, 28, 28));
                        TitleBarForegroundBrush = Brushes.White;
                    }
                    else
                    {
                        ChromeBorderBrush = new SolidColorBrush(Color.FromArgb(dimGray, lightGray, lightGray, lightGray));
                        ControlButtonBackgroundBrush = Brushes.White;
                        ControlButtonForegroundBrush = Brushes.Black;
                        ControlButtonBackgroundHoverBrush = new SolidColorBrush(Color.FromArgb(transparency, lightGray, lightGray, lightGray));
                        ControlButtonForegroundHoverBrush = Brushes.Black;
                        ContentContainerBackgroundBrush = new SolidColorBrush(Color.FromArgb(opaqueGray, lightGray, lightGray, lightGray));
                        ContentTextForegroundBrush = Brushes.Black;
                        AccentButtonBrush = new SolidColorBrush(Color.FromArgb(opaqueGray, 2, 74, 216));
                        AccentButtonHoverBrush = new SolidColorBrush(Color.FromArgb(opaqueGray, 2, 74, 216));
                        TitleBarBackgroundBrush = Brushes.White;
                        TitleBarForegroundBrush = Brushes.Black;
                    }

                    break;
            }

            // Non-client colours are refreshed after every brush is set, so they pick up the new
            // values.
            ApplyNonClientColor();
        }

        #endregion BaseDialog

        /// <summary>
        /// Collapses all open select lists whenever the window is moved.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Open select lists would otherwise stay at their old screen position after the window
            // moves.
            _uiState.CollapseAllSelectLists();
        }

        /// <summary>
        /// Applies localized text and RTL/LTR flow directions to the dialog chrome
        /// whenever the user language changes.
        /// </summary>
        protected void ApplyActiveLanguage()
        {
            MinimizeButtonText = _sharedLocalizedContent.Minimize;
            MaximizeButtonText = _sharedLocalizedContent.Maximize;
            RestoreButtonText = _sharedLocalizedContent.Restore;
            CloseButtonText = _sharedLocalizedContent.Close;
            // FlowDirection is set on every language change, so switching between RTL and LTR
            // languages mirrors the chrome both ways.
            FlowDirection = _localizeContext.IsRTL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }

        /// <summary>
        /// Gets the screen the window is on, or the screen under the cursor when requested.
        /// </summary>
        protected System.Windows.Forms.Screen GetActiveScreen(bool useCursorPosition = false)
        {
            if (!useCursorPosition)
            {
                // The handle is zero before the window is shown.
                return System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(this).Handle);
            }

            return System.Windows.Forms.Screen.FromPoint(System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Unsubscribes from the setting-change notifications.
        /// </summary>
        public virtual void Dispose()
        {
            // The preferences state is null-checked here even though the constructor requires it,
            // so Dispose does not throw on a partially built instance.
            GC.SuppressFinalize(this);
            base.OnOsDarkModeChanged -= DebugDialog_OnOsDarkModeChanged;
            SystemEvents.DisplaySettingsChanged -= HandleDisplaySettignsChanged;
            if (_preferencesState != null)
            {
                _preferencesState.PropertyChanged -= HandleStatePropertyChanged;
            }
        }
    }
}
