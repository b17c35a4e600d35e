/*
 * Code-behind for a Blazor feedback card that gates submission on connectivity, privacy opt-in and
 * form validation, then sends the feedback through FrameworkController. OnInitializedAsync
 * subscribes to preference, UI and privacy events, wires two timers and runs a first connectivity
 * check. While the check reports offline, a repeating 2-second timer polls until it succeeds. A
 * successful submit clears the item and starts a one-shot timer that later resets the "recently
 * submitted" flag. Each user action is reported to the interaction tracker, and Dispose undoes
 * every subscription made at initialization.
 */
using Timer = System.Timers.Timer;
using Interfaces;
using System;
using System.Threading.Tasks;
using System.Timers;
using ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;
using ToolFrameworkPackage;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLib.Models.FeedbackModels;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.LoaderComponents;
using ZALRIRA.SharedLib.Helpers;

#pragma warning disable 1591

namespace ZALRIRA.SharedComponents.ApplicationSpecific.FeedbackComponents
{
    public partial class CustomerFeedbackCard : ComponentBase, IDisposable
    {
        [Inject] private IFeedbackState FeedbackState { get; set; }
        [Inject] private IFrameworkController FrameworkController { get; set; }
        [Inject] private IJSRuntime JsRuntime { get; set; }
        [Inject] private IPreferencesState PreferencesState { get; set; }
        [Inject] private UrlHelper UrlHelper { get; set; }
        [Inject] private IHpPrivacySettings _hpPrivacySettings { get; set; }
        [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
        [Inject] private IUiState UiState { get; set; }
        [Inject] private ILocalizeContext LocalizeContext { get; set; }
        [Inject] private IInteractionTrackerService EventTrackerService { get; set; }

        private bool _showMainDescription = true;
        private bool _validFeedback = true;
        /// <summary>
        /// A fresh GUID per component instance, so two cards on one page get distinct values.
        /// </summary>
        private readonly string _id = Guid.NewGuid().ToString();
        private bool _feedbackSubmitting;
        private bool _feedbackRecentlySubmitted;
        /// <summary>
        /// Starts false, so DisableSubmit is true until the first connectivity check reports a
        /// connection.
        /// </summary>
        private bool _hasInternet = false;
        /// <summary>
        /// Enabled = true starts it at construction; with AutoReset false it fires once per Start,
        /// 10.75 seconds later.
        /// </summary>
        private readonly Timer _feedbackRecentlySubmittedTimer = new Timer { AutoReset = false, Enabled = true, Interval = 10750 };
        /// <summary>
        /// Repeats every 2 seconds until stopped; HasInternetAsync restarts it whenever a check
        /// reports offline.
        /// </summary>
        private readonly Timer _internetCheckTimer = new Timer { AutoReset = true, Enabled = true, Interval = 2000 };
        /// <summary>
        /// Cleared at the start of each submit and set only on the offline and failed-send paths.
        /// </summary>
        private string _submitError;

        private FeedbackItem FeedbackItem => FeedbackState.FeedbackItem;
        private UserPreferences UserPreferences => PreferencesState.UserPreferences;
        private bool OptedIn { get; set; }
        private bool IsClassicUi => UserPreferences.DisplayOptions.ApplicationTheme == ApplicationTheme.Classic;
        /// <summary>
        /// Example: online, not submitting, but AllowSupport is false, so OptedIn is false and
        /// submit stays disabled.
        /// </summary>
        private bool DisableSubmit => !_hasInternet || _feedbackSubmitting || !OptedIn;

        protected override async Task OnInitializedAsync()
        {
            PreferencesState.PropertyChanged += PreferencesState_PropertyChanged;
            // Both state objects share one handler, which filters by property name.
            UiState.PropertyChanged += PreferencesState_PropertyChanged;
            _hpPrivacySettings.PrivacySettingsChanged += PrivacySettings_PrivacySettingsChanged;
            OptedIn = _hpPrivacySettings.AllowSupport;
            _feedbackRecentlySubmittedTimer.Elapsed += feedbackRecentlySubmittedTimer_Elapsed;
            _internetCheckTimer.Elapsed += InternetCheckTimerOnElapsed;
            // Initialization finishes when either the connectivity check or the rerender
            // completes; the other task keeps running.
            await Task.WhenAny(
                HasInternetAsync(),
                InvokeAsync(StateHasChanged));
        }

        /// <summary>
        /// async void because it is a timer event handler, so exceptions from the JS call are caught
        /// here; no caller observes them. It runs on a timer thread, so UI updates go through InvokeAsync.
        /// </summary>
        private async void InternetCheckTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                await HasInternetAsync();
                // Polling ends once a connection is seen.
                if(_hasInternet) _internetCheckTimer.Stop();
            }
            catch (Exception)
            {
                // The timer keeps running, so the next tick checks again.
            }
        }

        private async Task HasInternetAsync()
        {
            _hasInternet = await JsRuntime.HasInternetConnection();
            if (!_hasInternet) _internetCheckTimer.Start();
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Keeps OptedIn in step with the privacy setting, which feeds DisableSubmit.
        /// </summary>
        private async void PrivacySettings_PrivacySettingsChanged(object sender, EventArgs e)
        {
            OptedIn = _hpPrivacySettings.AllowSupport;
            await InvokeAsync(StateHasChanged);
        }

        private async void feedbackRecentlySubmittedTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Ends the success state 10.75 seconds after a successful submit.
            _feedbackRecentlySubmittedTimer.Stop();
            _feedbackRecentlySubmitted = false;
            await InvokeAsync(StateHasChanged);
        }

        private async void PreferencesState_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // nameof yields only the member name, so a UiState property with one of these names
            // also triggers a rerender; every other property change is ignored.
            if (e.PropertyName == nameof(PreferencesState.ActiveAppTheme) || e.PropertyName == nameof(PreferencesState.ApplicationTheme) || e.PropertyName == nameof(PreferencesState.UserPreferences))
            {
                await InvokeAsync(StateHasChanged);
            }
        }

        private Task ToggleMainDescriptionAsync()
        {
            // While navigation is prevented, the toggle does nothing and nothing is tracked.
            if (UiState.PreventNav)
            {
                return Task.CompletedTask;
            }
            _showMainDescription = !_showMainDescription;
            // The tag carries the negated new value: collapsing the description sets the field to
            // false and records "toggle-description:true".
            return EventTrackerService.TrackButtonClickAsync(ApplicationArea.Feedback, new[] { $"toggle-description:{!_showMainDescription}" }, "Expand feedback description");
        }

        private Task ToggleMainDescriptionAsync(KeyboardEventArgs e)
        {
            // Only Enter toggles, compared after lowercasing the key.
            if (e.Key.ToLower() is EventKeyLowercaseEnter)
            {
                return ToggleMainDescriptionAsync();
            }
            return Task.CompletedTask;
        }

        private Task ClearContentAsync()
        {
            if (UiState.PreventNav)
            {
                return Task.CompletedTask;
            }
            // Also drops the success state so a cleared form does not still show it.
            FeedbackItem.Clear();
            _feedbackRecentlySubmitted = false;
            return EventTrackerService.TrackButtonClickAsync(ApplicationArea.Feedback, new[] { "clear-content" }, "Clear feedback");
        }

        private async Task HandleValidSubmitAsync(EditContext editContext)
        {
            // A second guard, so a submit reaching this point while disabled is ignored.
            if (UiState.PreventNav || DisableSubmit)
            {
                return;
            }
            _submitError = null;
            _feedbackSubmitting = true;
            // Stops the pending reset so it cannot clear the flag while this submit runs.
            _feedbackRecentlySubmittedTimer.Stop();
            // Rerenders before awaiting, so the submitting state shows during the checks.
            await InvokeAsync(StateHasChanged);

            // Rechecks connectivity right before sending; going offline here also restarts
            // polling.
            await HasInternetAsync();

            if (!_hasInternet)
            {
                // Stores the property name obtained through nameof, whereas the failed-send branch
                // stores the localized text itself.
                _submitError = nameof(SharedLocalizerService.Localized.ServerUnreachableMessage);
                _feedbackSubmitting = false;
                await EventTrackerService.TrackButtonClickAsync(ApplicationArea.Feedback, new[] { "submit-feedback:no-internet" }, "Submit feedback");
                return;
            }

            // Validation runs after the connectivity check, so an offline user gets the
            // connectivity error first.
            var validFeedback = ValidFeedback(editContext);

            if (!validFeedback)
            {
                _feedbackSubmitting = false;
                _feedbackRecentlySubmitted = false;
                await EventTrackerService.TrackButtonClickAsync(ApplicationArea.Feedback, new[] { "submit-feedback:error:validation" }, "Submit feedback");
                return;
            }

            // TripleState.Null maps to "resolved-unsure"; only a value outside the three named
            // cases yields "resolved-null".
            var feedbackIdentifier = FeedbackItem.Resolved switch
            {
                TripleState.True => "resolved-true",
                TripleState.False => "resolved-false",
                TripleState.Null => "resolved-unsure",
                _ => "resolved-null"
            };
            // Synchronous call returning success; a null description is sent as an empty string.
            var feedbackResult = FrameworkController.SendFeedback(feedbackIdentifier, FeedbackItem.Description ?? string.Empty, "customer-feedback-card");
            if (!feedbackResult)
            {
                // A reachable server means a temporary outage, tracked as "error:client"; an
                // unreachable one is tracked as "no-server".
                var reachableServer = FrameworkController.CanReachFeedbackServer();
                _submitError = reachableServer ? SharedLocalizerService.Localized.ServerTempUnavailableMessage : SharedLocalizerService.Localized.SubmitFeedbackFailedMessage;
                _feedbackSubmitting = false;
                await EventTrackerService.TrackButtonClickAsync(ApplicationArea.Feedback, new[] { $"submit-feedback:{(reachableServer ? "error:client" : "no-server")}" }, "Submit feedback");
                return;
            }
            FeedbackItem.Clear();
            _feedbackRecentlySubmitted = true;
            _feedbackSubmitting = false;
            // Starts the one-shot reset of the success flag.
            _feedbackRecentlySubmittedTimer.Start();
            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.Feedback, new[] { "submit-feedback:success" }, "Submit feedback");
        }

        private bool ValidFeedback(EditContext editContext)
        {
            // Keeps the result in a field as well as returning it.
            _validFeedback = editContext.Validate();
            return _validFeedback;
        }

        private Task OpenWebPrivacyStatementAsync()
        {
            UrlHelper.PopWebPagePrivacyStatement();
            return EventTrackerService.TrackButtonClickAsync(ApplicationArea.Feedback, new[] { "open-privacy-statement" }, "Open privacy statement");
        }

        private Task ConfirmIssueResolvedAsync(TripleState state)
        {
            // Choosing an answer also clears the success state.
            FeedbackItem.Resolved = state;
            _feedbackRecentlySubmitted = false;
            return InvokeAsync(StateHasChanged);
        }

        private Task ConfirmIssueResolvedAsync(KeyboardEventArgs e, TripleState state)
        {
            // Enter or Space selects; unlike the click overload, this path leaves
            // _feedbackRecentlySubmitted unchanged.
            if (e.Key.ToLower() is EventKeyLowercaseEnter or EventKeyLowercaseSpace)
            {
                FeedbackItem.Resolved = state;
                return InvokeAsync(StateHasChanged);
            }
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            // Reverses, one by one, the five subscriptions made in OnInitializedAsync and stops
            // both timers.
            _internetCheckTimer.Elapsed -= InternetCheckTimerOnElapsed;
            _internetCheckTimer.Stop();
            _feedbackRecentlySubmittedTimer.Elapsed -= feedbackRecentlySubmittedTimer_Elapsed;
            _feedbackRecentlySubmittedTimer.Stop();
            _hpPrivacySettings.PrivacySettingsChanged -= PrivacySettings_PrivacySettingsChanged;
            PreferencesState.PropertyChanged -= PreferencesState_PropertyChanged;
            UiState.PropertyChanged -= PreferencesState_PropertyChanged;
        }
    }
}
#pragma warning restore 1591
