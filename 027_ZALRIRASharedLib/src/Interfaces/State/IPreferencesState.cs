using System.ComponentModel;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;

namespace ZALRIRA.SharedLib.Interfaces.State
{
    public interface IPreferencesState : IObservableState, INotifyPropertyChanged, INotifyPropertyChanging
    {
		IEnumerable<string> Languages { get; }
		/// <summary>
		/// Informs whether the <see cref="IPreferencesState"/> is currently initializing
		/// </summary>
		bool Initializing { get;  }
		/// <summary>
		/// Informs whether the <see cref="IPreferencesState"/> has been initialized
		/// </summary>
		bool Initialized { get; }
		/// <summary>
		/// Indicates the presence or absence of a sensible choice for the kind of color theme to use
		/// </summary>
		bool? OsClorThemeDetected { get; }
		System.Globalization.Calendar SystemCalendar { get; }
		bool DefaultSkinSet { get; }
		/// <summary>
		/// DefaultSkin is nullable and DefaultSkinSet is a separate flag, so check the flag before
		/// reading the skin.
		/// </summary>
		ApplicationTheme? DefaultSkin { get; }
		ApplicationTheme ActiveAppTheme { get; }
        ColorTheme ActiveColorTheme { get; }
		/// <summary>
		/// Returns the actively referenced <see cref="UserPreferences"/>
		/// </summary>
		UserPreferences UserPreferences { get; }
		bool ActiveIsInitialLaunch { get; }
		string ActiveLanguage { get; }
		string ActiveLanguageCode { get; }
		/// <summary>
		/// The font size is a string, which SetBaseFontSize takes as a CSS font-size value.
		/// </summary>
		string BaseFontSize { get; }
		string ActiveLanguageCodeFiveLetter { get; }

		Task InitializeAsync();
		/// <summary>
		/// Sets the active language to the one corresponding with the passed string
		/// </summary>
		void SetSelectedLanguageItem(string language);
		/// <summary>
		/// Setters here change values in memory; SavePreferencesAsync writes them to disk.
		/// </summary>
		void SetIsInitialLaunch(bool isInitialLaunch);
		/// <summary>
		/// Notifies all observers of the <see cref="IPreferencesState"/> that the <see cref="ActiveAppTheme"/> has been changed
		/// </summary>
		void NotifyActiveThemeChanged();
		/// <summary>
		/// Notifies all observers of the <see cref="IPreferencesState"/>that the <see cref="BaseFontSize"/> has been changed
		/// </summary>
		void NotifySystemFontChanged();
		/// <summary>
		/// Saves user preferences to disk
		/// </summary>
		Task SavePreferencesAsync();
		/// <summary>
		/// Sets the <see cref="UserPreferences.SelectedTheme"/> to the value of <see cref="DefaultSkin"/> and assigns theme as global valud.  
		/// IPreferencesState subscribed to theme changes may react accordingly.
		/// </summary>
		Task SetToDefaultSkinAsync();
		void SetBaseFontSize(string cssFontSize);

		#region Members of later versions (names the components listen for)

		ApplicationTheme ApplicationTheme => ActiveAppTheme;
		ApplicationTheme Theme => ActiveAppTheme;
		ColorTheme ColorTheme => ActiveColorTheme;
		bool InitialLoadCompleted => Initialized;
		string Language => ActiveLanguage;
		string PreferredLanguage => ActiveLanguage;
		string ToolLocale => ActiveLanguageCode;
		string TemporaryLanguageCode => ActiveLanguageCode;
		bool UseLightOnDark => ActiveColorTheme == ColorTheme.Dark;
		int RefreshIntervalSeconds => 0;

		#endregion

		#region Members the Commercial skin listens for (names only)

		string? ClockType => null;
		string? TimeFormat => null;
		object? CustomThresholds => null;

		#endregion
	}
}
