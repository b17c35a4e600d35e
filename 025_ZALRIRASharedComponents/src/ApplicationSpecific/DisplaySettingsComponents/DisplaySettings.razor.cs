/*
 * Renders a display settings panel with a font family select, an application theme select and a
 * color mode select. Each select lists enum values filtered by state flags and marks the stored
 * choice as selected. A change flows from a select's onchange into a handler that parses the
 * posted text back to the enum and writes it onto the DisplayOptions object held by the
 * preferences state. Handlers for PropertyChanged on the preferences and UI state are attached in
 * OnInitialized and detached in Dispose, and either state reporting a change re-renders the panel.
 * The same markup serves a side drawer and a full page, with ids, heading level and tab order
 * switched by InSideDrawer.
 */
using System.ComponentModel;
using System.Linq;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ApplicationThemeExtensions = ZALRIRA.SharedLib.Extensions.ApplicationThemeExtensions;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents
{
    public class DisplaySettings : ComponentBase, IDisposable
    {
        /// <summary>
        /// Gates gaming application themes in IncludeApplicationTheme; while it is false, any theme
        /// that IsGaming reports is left out of the theme list.
        /// </summary>
        private bool _includeGaming;
        [Inject] private IPreferencesState PreferencesState { get; set; } = null!;
        [Parameter] public bool InSideDrawer { get; set; }
        [Parameter] public bool ShowDebugControls { get; set; }
        /// <summary>
        /// Null until preferences exist; each change handler then returns early, and each selected
        /// check compares null against a value, so no option is marked selected.
        /// </summary>
        private DisplayOptions? DisplayOptions => PreferencesState.UserPreferences?.DisplayOptions;

        /// <summary>
        /// True only when a caption font name is present and not blank; it both unlocks the Custom
        /// font family option and guards the later null-forgiving read of that name.
        /// </summary>
        private bool AllowSystemFont => !string.IsNullOrWhiteSpace(DisplayOptions?.SystemFontInformation?.CaptionFontFamily?.Name);

        [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

        [Inject] private IUiState UiState { get; set; } = null!;

        [Inject] private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; } = null!;

        [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

        /// <summary>
        /// These subscriptions must stay paired with the removals in Dispose, or the state objects
        /// keep referencing this component and keep asking it to re-render after removal.
        /// </summary>
        protected override void OnInitialized()
        {
            PreferencesState.PropertyChanged += OnStateChanged;
            UiState.PropertyChanged += OnStateChanged;
        }

        /// <summary>
        /// PropertyChanged may be raised off the renderer's synchronization context, so the
        /// re-render is marshalled through InvokeAsync; a change to any property on either state
        /// triggers a full re-render.
        /// </summary>
        private async void OnStateChanged(object? sender, PropertyChangedEventArgs e)
        {
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Used as an inclusion filter, where true keeps the family: with no system font name,
        /// Custom yields false and is dropped, while each other family yields true.
        /// </summary>
        private bool DisableFontFamily(ApplicationFontFamily applicationFontFamily) =>
            AllowSystemFont || applicationFontFamily != ApplicationFontFamily.Custom;

        private bool IncludeApplicationTheme(ApplicationTheme applicationTheme) =>
            _includeGaming || !ApplicationThemeExtensions.IsGaming(applicationTheme);

        /// <summary>
        /// HighContrast is offered only while unimplemented elements are shown; each other color
        /// theme always passes.
        /// </summary>
        private bool IncludeColorTheme(ColorTheme colorTheme) =>
            UiState.ShowUnimplementedElements || colorTheme != ColorTheme.HighContrast;

        #region FontFamily

        /// <summary>
        /// The posted value is the enum member written into the option's value attribute, so
        /// TryParse reads it back; a null or unparsable value falls back to Standard, e.g. "Custom"
        /// becomes ApplicationFontFamily.Custom while "abc" becomes Standard.
        /// </summary>
        private void OnApplicationFontFamilyChange(ChangeEventArgs e)
        {
            if (DisplayOptions is null)
            {
                return;
            }

            ApplicationFontFamily ctst = Enum.TryParse((string?)e.Value ?? string.Empty, out ApplicationFontFamily ct)
                ? ct
                : ApplicationFontFamily.Standard;

            // Skips the write when the choice is unchanged, so any logic behind the setter runs
            // only on a real change.
            if (DisplayOptions.FontFamily == ctst)
            {
                return;
            }

            DisplayOptions.FontFamily = ctst;
        }

        #endregion

        #region ApplicationTheme

        private void OnApplicationThemeChange(ChangeEventArgs e)
        {
            if (DisplayOptions is null)
            {
                return;
            }

            // Same parse-or-default scheme as the font handler, falling back to
            // ApplicationTheme.Standard.
            ApplicationTheme ctst = Enum.TryParse((string?)e.Value ?? string.Empty, out ApplicationTheme ct)
                ? ct
                : ApplicationTheme.Standard;

            if (DisplayOptions.ApplicationTheme == ctst)
            {
                return;
            }

            DisplayOptions.ApplicationTheme = ctst;
        }

        #endregion

        #region ColorTheme

        private void OnColorThemeChange(ChangeEventArgs e)
        {
            if (DisplayOptions is null)
            {
                return;
            }

            // Falls back to Auto rather than Standard: "HighContrast" parses to
            // ColorTheme.HighContrast, while an empty or null value yields Auto.
            ColorTheme ctst = Enum.TryParse((string?)e.Value ?? string.Empty, out ColorTheme ct)
                ? ct
                : ColorTheme.Auto;

            if (DisplayOptions.ColorTheme == ctst)
            {
                return;
            }

            DisplayOptions.ColorTheme = ctst;
        }

        #endregion

        /// <summary>
        /// Detaches the same method group from both states that OnInitialized attached, so neither
        /// state can trigger a render on this component afterwards.
        /// </summary>
        public void Dispose()
        {
            PreferencesState.PropertyChanged -= OnStateChanged;
            UiState.PropertyChanged -= OnStateChanged;
        }

        /// <summary>
        /// Each element carries a fixed sequence number that Blazor's diffing uses to match it
        /// across renders, so numbers must stay unique and tied to the same element when this
        /// markup is edited.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // The refresh helper gets a callback bound to StateHasChanged, letting it re-render
            // this component.
            __builder.OpenComponent<DisplaySettingsRefreshHelper>(0);
            __builder.AddComponentParameter(
                1,
                "OnRefresh",
                global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback>(
                    EventCallback.Factory.Create(this, StateHasChanged)
                )
            );
            __builder.CloseComponent();
            __builder.AddMarkupContent(2, "\n\n");
            __builder.OpenElement(3, "div");
            __builder.AddAttribute(4, "class", "display-settings");
            // The "b-displaysettings" attribute is the scope marker Blazor CSS isolation matches,
            // and it is repeated on each element so the scoped styles apply.
            __builder.AddAttribute(5, "b-displaysettings");
            __builder.OpenElement(6, "div");
            // Concatenating null adds nothing, so the id is "display-options-header" in the drawer
            // and "display-options-header-page" on a page, keeping the two placements' ids
            // distinct.
            __builder.AddAttribute(7, "id", string.Concat("display-options-header", InSideDrawer ? null : "-page"));
            __builder.AddAttribute(8, "class", "display-options-header");
            __builder.AddAttribute(9, "b-displaysettings");
            __builder.OpenElement(10, "p");
            __builder.AddAttribute(11, "id", string.Concat("display-options-title", InSideDrawer ? null : "-page"));
            __builder.AddAttribute(12, "class", "display-options-title");
            __builder.AddAttribute(13, "role", "heading");
            // Heading level 2 in the drawer and 3 on a page.
            __builder.AddAttribute(14, "aria-level", InSideDrawer ? 2 : 3);
            // The title becomes focusable with tabindex 0 only in the drawer while the drawer is
            // shown; a null value leaves the attribute out.
            __builder.AddAttribute(15, "tabindex", InSideDrawer && UiState.ShowSideDrawer ? (int?)0 : null);
            __builder.AddAttribute(16, "b-displaysettings");
            __builder.AddContent(17, SharedLocalizerService.Localized.DisplayOptions);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(18, "\n\n    ");
            __builder.OpenElement(19, "div");
            __builder.AddAttribute(20, "class", "display-options-body");
            __builder.AddAttribute(21, "b-displaysettings");

            // The font family block appears only with unimplemented elements or debug controls
            // enabled; otherwise the body starts at the theme select.
            if (UiState.ShowUnimplementedElements || ShowDebugControls)
            {
                __builder.OpenElement(22, "div");
                __builder.AddAttribute(23, "id", "font-family-setting");
                __builder.AddAttribute(24, "class", "display-setting");
                __builder.AddAttribute(25, "b-displaysettings");
                __builder.OpenElement(26, "label");
                __builder.AddAttribute(27, "for", "font-family-select");
                __builder.AddAttribute(28, "id", "font-family-label");
                __builder.AddAttribute(29, "data-setting", "label");
                __builder.AddAttribute(30, "b-displaysettings");
                __builder.AddContent(31, SharedLocalizerService.Localized.FontFamily);
                __builder.CloseElement();
                __builder.AddMarkupContent(32, "\n            ");
                __builder.OpenElement(33, "select");
                __builder.AddAttribute(34, "id", "font-family-select");
                __builder.AddAttribute(35, "aria-labelledby", "font-family-label");
                __builder.AddAttribute(36, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnApplicationFontFamilyChange));
                // Yields -1 when debug controls are off and this instance's placement disagrees
                // with the drawer state. For example, a page copy (InSideDrawer false) with
                // ShowSideDrawer true gives -1, while the same copy with the drawer closed gives
                // null and stays tabbable.
                __builder.AddAttribute(
                    37,
                    "tabindex",
                    !ShowDebugControls && (!InSideDrawer && UiState.ShowSideDrawer || InSideDrawer && !UiState.ShowSideDrawer) ? (int?)-1 : null
                );
                __builder.AddAttribute(38, "b-displaysettings");
                foreach (ApplicationFontFamily fontFamily in Enum.GetValues<ApplicationFontFamily>().Where(DisableFontFamily))
                {
                    __builder.OpenElement(39, "option");
                    __builder.AddAttribute(40, "value", fontFamily);
                    // A bool attribute value makes Blazor emit selected only when true, so only
                    // the stored family is marked.
                    __builder.AddAttribute(41, "selected", DisplayOptions?.FontFamily == fontFamily);
                    __builder.AddAttribute(42, "b-displaysettings");
                    __builder.AddContent(43, EnumHelpers.GetDisplayName(fontFamily, SharedLocalizerService, false));
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(44, "\n        ");
                // The wrapper is always rendered and stays empty unless the branch below adds
                // content.
                __builder.OpenElement(45, "div");
                __builder.AddAttribute(46, "id", "system-font-setting");
                __builder.AddAttribute(47, "class", "display-setting");
                __builder.AddAttribute(48, "b-displaysettings");
                // The name shows only when Custom is chosen and a name exists; the null-forgiving
                // chain below relies on AllowSystemFont having proven the name non-blank.
                if (DisplayOptions?.FontFamily == ApplicationFontFamily.Custom && AllowSystemFont)
                {
                    __builder.OpenElement(49, "label");
                    __builder.AddAttribute(50, "b-displaysettings");
                    __builder.AddContent(51, SharedLocalizerService.Localized.CurrentSystemFont);
                    __builder.CloseElement();
                    __builder.AddContent(52, ": ");
                    __builder.OpenElement(53, "strong");
                    __builder.AddAttribute(54, "b-displaysettings");
                    // The font name is passed to the localizer indexer as its key.
                    __builder.AddContent(55, SharedLocalizerService[DisplayOptions!.SystemFontInformation!.CaptionFontFamily!.Name]);
                    __builder.CloseElement();
                }
                __builder.CloseElement();
            }

            __builder.OpenElement(56, "div");
            __builder.AddAttribute(57, "id", "application-theme-setting");
            __builder.AddAttribute(58, "class", "display-setting");
            __builder.AddAttribute(59, "b-displaysettings");
            __builder.OpenElement(60, "label");
            __builder.AddAttribute(61, "for", "application-theme-select");
            __builder.AddAttribute(62, "id", "application-theme-label");
            __builder.AddAttribute(63, "data-setting", "label");
            __builder.AddAttribute(64, "b-displaysettings");
            __builder.AddContent(65, SharedLocalizerService.Localized.ApplicationThemeText);
            __builder.CloseElement();
            __builder.AddMarkupContent(66, "\n        ");
            __builder.OpenElement(67, "select");
            __builder.AddAttribute(68, "id", "application-theme-select");
            __builder.AddAttribute(69, "aria-labelledby", "application-theme-label");
            __builder.AddAttribute(70, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnApplicationThemeChange));
            __builder.AddAttribute(
                71,
                "tabindex",
                !ShowDebugControls && (!InSideDrawer && UiState.ShowSideDrawer || InSideDrawer && !UiState.ShowSideDrawer) ? (int?)-1 : null
            );
            __builder.AddAttribute(72, "b-displaysettings");
            // Gaming themes appear only when IncludeApplicationTheme admits them.
            foreach (ApplicationTheme applicationTheme in Enum.GetValues<ApplicationTheme>().Where(IncludeApplicationTheme))
            {
                __builder.OpenElement(73, "option");
                __builder.AddAttribute(74, "value", applicationTheme);
                __builder.AddAttribute(75, "selected", DisplayOptions?.ApplicationTheme == applicationTheme);
                __builder.AddAttribute(76, "b-displaysettings");
                __builder.AddContent(77, EnumHelpers.GetDisplayName(applicationTheme, SharedLocalizerService, false));
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();

            // With no DisplayOptions isGaming is false, so the mode select still shows; with a
            // gaming theme stored, the whole mode setting is left out.
            bool isGaming = DisplayOptions is not null && ApplicationThemeExtensions.IsGaming(DisplayOptions.ApplicationTheme);
            if (!isGaming)
            {
                __builder.OpenElement(78, "div");
                __builder.AddAttribute(79, "class", "display-setting");
                __builder.AddAttribute(80, "b-displaysettings");
                __builder.OpenElement(81, "label");
                __builder.AddAttribute(82, "for", "color-theme-select");
                __builder.AddAttribute(83, "id", "color-theme-label");
                __builder.AddAttribute(84, "data-setting", "label");
                __builder.AddAttribute(85, "b-displaysettings");
                __builder.AddContent(86, SharedLocalizerService.Localized.Mode);
                __builder.CloseElement();
                __builder.AddMarkupContent(87, "\n            ");
                __builder.OpenElement(88, "select");
                __builder.AddAttribute(89, "id", "color-theme-select");
                __builder.AddAttribute(90, "aria-labelledby", "color-theme-label");
                __builder.AddAttribute(91, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnColorThemeChange));
                __builder.AddAttribute(
                    92,
                    "tabindex",
                    !ShowDebugControls && (!InSideDrawer && UiState.ShowSideDrawer || InSideDrawer && !UiState.ShowSideDrawer) ? (int?)-1 : null
                );
                __builder.AddAttribute(93, "b-displaysettings");
                foreach (ColorTheme colorTheme in Enum.GetValues<ColorTheme>().Where(IncludeColorTheme))
                {
                    __builder.OpenElement(94, "option");
                    __builder.AddAttribute(95, "value", colorTheme);
                    __builder.AddAttribute(96, "selected", DisplayOptions?.ColorTheme == colorTheme);
                    __builder.AddAttribute(97, "b-displaysettings");
                    __builder.AddContent(98, EnumHelpers.GetDisplayName(colorTheme, SharedLocalizerService, false));
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.CloseElement();
            }

            // Closes the body div, then the outer display-settings div.
            __builder.CloseElement();
            __builder.CloseElement();
        }
    }
}
