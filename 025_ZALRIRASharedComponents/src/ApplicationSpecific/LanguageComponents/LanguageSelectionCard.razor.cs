/*
 * Lets the user pick the active language on a card. Initialization reads the stored language into
 * _selectedLanguage, or the fallback language if none is stored, subscribes to preference and UI
 * state changes, and then starts preference initialization. A selection goes through
 * HandleItemSelectedAsync, which ignores it while navigation is prevented or when the language is
 * unchanged. Otherwise LanguageHasChangedAsync stores the language, refreshes test history,
 * rerenders and records a tracking event. Dispose detaches the two handlers attached during
 * initialization.
 */
using System;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.LanguageComponents
{
    public partial class LanguageSelectionCard
    {
        [Inject]
        private IPreferencesState PreferencesState { get; set; }

        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; }

        [Inject]
        private ITestState TestState { get; set; }

        [Inject]
        private IUiState UiState { get; set; }

        [Inject]
        private ILocalizeContext LocalizeContext { get; set; }

        [Inject]
        private IInteractionTrackerService EventTrackerService { get; set; }

        /// <summary>
        /// Starts at the fallback language, so the field has a value before OnInitializedAsync
        /// reads preferences.
        /// </summary>
        private string _selectedLanguage = SharedLocalizerContext.FallbackLanguage;

        protected override Task OnInitializedAsync()
        {
            _selectedLanguage = PreferencesState.UserPreferences?.ActiveLanguage ??
                                SharedLocalizerContext.FallbackLanguage;

            PreferencesState.PropertyChanged += OnPropertyChangedHandler;
            UiState.PropertyChanged += OnPropertyChangedHandler;

            return PreferencesState.InitializeAsync();
        }

        /// <summary>
        /// Both state objects share this handler, and it filters by property name, so other
        /// property changes are ignored.
        /// </summary>
        private async void OnPropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // When PreventNav changes, the selection is read again from preferences, so the card
            // shows the stored language.
            if (e.PropertyName == nameof(UiState.PreventNav))
            {
                _selectedLanguage = PreferencesState.UserPreferences?.ActiveLanguage ??
                                    SharedLocalizerContext.FallbackLanguage;

                // InvokeAsync runs the rerender on the component's dispatcher, because the event
                // may be raised outside it.
                await InvokeAsync(StateHasChanged);
            }

            if (e.PropertyName == nameof(PreferencesState.InitialLoadCompleted))
            {
                await InvokeAsync(StateHasChanged);
            }
        }


        private Task HandleItemSelectedAsync(string newLanguage)
        {
            // For example, picking "en" while "en" is already selected returns at once, with no
            // store, refresh or tracking event.
            if (UiState.PreventNav || _selectedLanguage == newLanguage)
            {
                return Task.CompletedTask;
            }

            _selectedLanguage = newLanguage;

            return LanguageHasChangedAsync();
        }

        private async Task LanguageHasChangedAsync()
        {
            PreferencesState.SetSelectedLanguageItem(_selectedLanguage);
            await TestState.RefreshTestHistoryAsync(true);
            await InvokeAsync(StateHasChanged);
            // Tracking runs last, so it records the language that has already been stored and
            // rendered.
            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.LanguageSelection,
                new[] { $"LanguageSelection/ChangedLanguageTo/{_selectedLanguage}" },
                "LanguageSelection/CardClicked");
        }

        public void Dispose()
        {
            // Removes the same delegate that OnInitializedAsync added; without this, the state
            // objects would keep referencing the card.
            PreferencesState.PropertyChanged -= OnPropertyChangedHandler;
            UiState.PropertyChanged -= OnPropertyChangedHandler;
        }
    }
}
