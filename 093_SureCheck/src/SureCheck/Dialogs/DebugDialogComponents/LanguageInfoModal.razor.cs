/*
 * Builds a Blazor debug modal in code instead of markup. It shows the current thread, UI and
 * global cultures, the saved language preference and sample short and long date strings.
 * BuildRenderTree wraps a Modal component and passes RenderHeader and RenderBody to it as
 * fragments. RenderBody reads the culture state fresh on every render, so each button only has to
 * change that state and call StateHasChanged for the page to show the new values. The three sync
 * handlers also refresh the test history through TestState while the re-render runs. Show changes
 * go back to the parent through HandleShowChanged.
 */
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.ModalComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace SureCheck.Dialogs.DebugDialogComponents;

public class LanguageInfoModal : BaseModal
{
    [Inject]
    private ITestState TestState { get; set; } = null!;

    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = null!;

    /// <summary>
    /// Only stores the chosen language in PreferencesState and re-renders, which updates the select
    /// and the code rows. The thread and global cultures stay as they are until one of the sync
    /// buttons copies ActiveLanguageCode into them.
    /// </summary>
    private Task HandleLanguageChanged(string language)
    {
        PreferencesState.SetSelectedLanguageItem(language);
        return InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Starts the re-render and the history refresh together, and the returned task finishes when
    /// both have finished. A fault in either one surfaces through the task returned by WhenAll.
    /// </summary>
    private Task HandleSyncUiCulture()
    {
        Thread.CurrentThread.CurrentUICulture = LocalizationHelpers.GetCultureFromCode(PreferencesState.ActiveLanguageCode);
        return Task.WhenAll(
            InvokeAsync(StateHasChanged)
            , TestState.RefreshTestHistoryAsync(true)
        );
    }

    private Task HandleSyncThreadCulture()
    {
        // Only the formatting culture changes here. CurrentUICulture keeps its earlier value, so
        // the UI and thread rows can differ after this button.
        Thread.CurrentThread.CurrentCulture = LocalizationHelpers.GetCultureFromCode(PreferencesState.ActiveLanguageCode);
        return Task.WhenAll(
            InvokeAsync(StateHasChanged)
            , TestState.RefreshTestHistoryAsync(true)
        );
    }

    /// <summary>
    /// In .NET, the CultureInfo.CurrentCulture setter applies to the current thread. The thread row
    /// and the global row should therefore match after this, as the header text says.
    /// </summary>
    private Task HandleSyncGlobalCulture()
    {
        CultureInfo.CurrentCulture = LocalizationHelpers.GetCultureFromCode(PreferencesState.ActiveLanguageCode);
        return Task.WhenAll(
            InvokeAsync(StateHasChanged)
            , TestState.RefreshTestHistoryAsync(true)
        );
    }

    /// <summary>
    /// Show is updated locally first, so this modal's next render uses the new value even when no
    /// parent has bound ShowChanged.
    /// </summary>
    private Task HandleShowChanged(bool value)
    {
        Show = value;
        return ShowChanged.HasDelegate ? ShowChanged.InvokeAsync(Show) : Task.CompletedTask;
    }

    /// <summary>
    /// The sequence numbers are constant literals so Blazor's diff can match frames between
    /// renders. They must not be made dynamic.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Modal>(0);
        builder.AddComponentParameter(1, "AdditionalCssClass", "pcb-test-modal");
        builder.AddComponentParameter(2, "Show", Show);
        // The callback is created with this component as receiver, so when Modal raises it, this
        // component re-renders after HandleShowChanged finishes.
        builder.AddComponentParameter(3, "ShowChanged", EventCallback.Factory.Create<bool>(this, HandleShowChanged));
        // The method groups are cast to RenderFragment delegates, and Modal calls them whenever it
        // renders its header and body slots.
        builder.AddAttribute(4, "HeaderContent", (RenderFragment)RenderHeader);
        builder.AddAttribute(5, "BodyContent", (RenderFragment)RenderBody);
        builder.CloseComponent();
    }

    private void RenderHeader(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<h1>Language Info</h1>");
        builder.AddMarkupContent(1, "<p>\r\n            This shows the culture info values and possible date/time displays using the various extension overloads.\r\n            Note the behavior that happens when we try to sync the current selected language with the <code>CurrentCulture</code> (from whichever approach you click the button for).\r\n            Also note that <code>System.Threading.Thread</code> should be identical to <code>System.Globalization.CurrentCulture</code> since the latter calls the former.\r\n        </p>");
    }

    private void RenderBody(RenderTreeBuilder builder)
    {
        // Both direction flags are read once per render. Date rows that pass null as the language
        // code use the thread flag, and rows that pass ActiveLanguageCode use the flag from
        // LocalizeContext, so the two can disagree until a sync button is pressed.
        bool threadIsRightToLeft = Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft;
        bool contextIsRightToLeft = LocalizeContext.IsRTL;

        builder.OpenElement(0, "div");
        builder.AddMarkupContent(1, "<label>Active Language</label>");
        builder.OpenElement(2, "select");
        // A null event value becomes an empty string before it reaches SetSelectedLanguageItem.
        builder.AddAttribute(3, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, (ChangeEventArgs e) => HandleLanguageChanged(e.Value?.ToString() ?? string.Empty)));
        // Every option reuses sequence numbers 4 to 8. This is fine because each pass of the loop
        // emits the same sequence of frames.
        foreach (string curLanguage in PreferencesState.Languages)
        {
            builder.OpenElement(4, "option");
            // The comparison is by display name, so an option is marked selected only when its
            // text exactly equals ActiveLanguage.
            builder.AddAttribute(5, "selected", curLanguage == PreferencesState.ActiveLanguage);
            builder.AddAttribute(6, "value", curLanguage);
            // Looks up the supported-language entry whose inner Value matches the display name and
            // uses its Key as the lang attribute. When nothing matches, FirstOrDefault returns the
            // default pair, whose Key is null, and the attribute falls back to "en-US".
            builder.AddAttribute(7, "lang", SharedLocalizerContext.SupportedLanguages.FirstOrDefault(x => x.Value.Value == curLanguage).Key ?? "en-US");
            builder.AddContent(8, curLanguage);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(9, "div");
        // Re-renders without changing any culture, so the rows pick up culture changes made
        // elsewhere.
        RenderButton(builder, 10, () => InvokeAsync(StateHasChanged), "Force Refresh Content on this Page");
        RenderButton(builder, 11, HandleSyncUiCulture, "Sync UI Culture");
        RenderButton(builder, 12, HandleSyncThreadCulture, "Sync Thread Culture");
        RenderButton(builder, 13, HandleSyncGlobalCulture, "Sync Global Culture");
        builder.CloseElement();

        builder.OpenElement(14, "div");
        builder.AddMarkupContent(15, "<label>Lang Code is</label>");
        builder.OpenElement(16, "ul");
        // The value is passed as an object, so CultureInfo and Calendar instances are shown
        // through their ToString output.
        RenderInfoItem(builder, 17, "System.Threading.Thread.CurrentThread.CurrentUICulture: ", Thread.CurrentThread.CurrentUICulture);
        RenderInfoItem(builder, 18, "System.Threading.Thread.CurrentThread.CurrentCulture: ", Thread.CurrentThread.CurrentCulture);
        RenderInfoItem(builder, 19, "System.Globalization.CultureInfo.CurrentCulture: ", CultureInfo.CurrentCulture);
        RenderInfoItem(builder, 20, "PreferencesState.ActiveLanguageCode: ", PreferencesState.ActiveLanguageCode);
        RenderInfoItem(builder, 21, "PreferencesState.ActiveLanguageCodeFiveLetter: ", PreferencesState.ActiveLanguageCodeFiveLetter);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(22, "div");
        builder.AddMarkupContent(23, "<label>Calendar is</label>");
        builder.OpenElement(24, "ul");
        RenderInfoItem(builder, 25, "System.Threading.Thread.CurrentThread.CurrentUICulture.Calendar: ", Thread.CurrentThread.CurrentUICulture.Calendar);
        RenderInfoItem(builder, 26, "System.Threading.Thread.CurrentThread.CurrentCulture.Calendar: ", Thread.CurrentThread.CurrentCulture.Calendar);
        RenderInfoItem(builder, 27, "System.Globalization.CultureInfo.CurrentCulture.Calendar: ", CultureInfo.CurrentCulture.Calendar);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(28, "div");
        builder.AddMarkupContent(29, "<label>Short Date Displays</label>");
        builder.OpenElement(30, "ul");
        // The helper arguments are the date, the language code, the target calendar and a flag
        // that the label calls withTime. Passing null leaves that argument out of the call, as the
        // label text shows.
        RenderDateItem(builder, 31, "DateTime.Now.ToLocalizedShortDate(): ", "date-display short-date", threadIsRightToLeft,
            DateTimeHelpers.ToLocalizedShortDate(DateTime.Now, null, null, false));
        RenderDateItem(builder, 32, "DateTime.Now.ToLocalizedShortDate(withTime: true): ", "date-display short-date", threadIsRightToLeft,
            DateTimeHelpers.ToLocalizedShortDate(DateTime.Now, null, null, true));
        RenderDateItem(builder, 33, "DateTime.Now.ToLocalizedShortDate(langCode: PreferencesState.ActiveLanguageCode, withTime: true): ", "date-display short-date", contextIsRightToLeft,
            DateTimeHelpers.ToLocalizedShortDate(DateTime.Now, PreferencesState.ActiveLanguageCode, null, true));
        RenderDateItem(builder, 34, "DateTime.Now.ToLocalizedShortDate(langCode: PreferencesState.ActiveLanguageCode, targetCalendar: PreferencesState.SystemCalendar, withTime: true): ", "date-display short-date", contextIsRightToLeft,
            DateTimeHelpers.ToLocalizedShortDate(DateTime.Now, PreferencesState.ActiveLanguageCode, PreferencesState.SystemCalendar, true));
        // This is the same call as the row above, without the language code. Only the calendar
        // comes from preferences, so the direction follows the thread culture.
        RenderDateItem(builder, 35, "(Forced from system's region settings) DateTime.Now.ToLocalizedShortDate(targetCalendar: PreferencesState.SystemCalendar, withTime: true): ", "date-display short-date", threadIsRightToLeft,
            DateTimeHelpers.ToLocalizedShortDate(DateTime.Now, null, PreferencesState.SystemCalendar, true));
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(36, "div");
        builder.AddMarkupContent(37, "<label>Long Date Displays</label>");
        builder.OpenElement(38, "ul");
        // The long-date rows repeat the short-date pattern. Here the last flag is the one the
        // label calls withDayOfWeek.
        RenderDateItem(builder, 39, "DateTime.Now.ToLocalizedLongDate(): ", "date-display long-date", threadIsRightToLeft,
            DateTimeHelpers.ToLocalizedLongDate(DateTime.Now, null, null, false));
        RenderDateItem(builder, 40, "DateTime.Now.ToLocalizedLongDate(withDayOfWeek: true): ", "date-display long-date", threadIsRightToLeft,
            DateTimeHelpers.ToLocalizedLongDate(DateTime.Now, null, null, true));
        RenderDateItem(builder, 41, "DateTime.Now.ToLocalizedLongDate(langCode: PreferencesState.ActiveLanguageCode, withDayOfWeek: true): ", "date-display long-date", contextIsRightToLeft,
            DateTimeHelpers.ToLocalizedLongDate(DateTime.Now, PreferencesState.ActiveLanguageCode, null, true));
        RenderDateItem(builder, 42, "DateTime.Now.ToLocalizedLongDate(langCode: PreferencesState.ActiveLanguageCode, targetCalendar: PreferencesState.SystemCalendar, withDayOfWeek: true): ", "date-display long-date", contextIsRightToLeft,
            DateTimeHelpers.ToLocalizedLongDate(DateTime.Now, PreferencesState.ActiveLanguageCode, PreferencesState.SystemCalendar, true));
        RenderDateItem(builder, 43, "(Forced from system's region settings) DateTime.Now.ToLocalizedLongDate(targetCalendar: PreferencesState.SystemCalendar, withDayOfWeek: true): ", "date-display long-date", threadIsRightToLeft,
            DateTimeHelpers.ToLocalizedLongDate(DateTime.Now, null, PreferencesState.SystemCalendar, true));
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// The region takes the caller's sequence number, 10 to 13 in RenderBody, and restarts
    /// numbering inside it. That lets every button use the same inner numbers 0 to 5 without
    /// clashing with the body's frames.
    /// </summary>
    private void RenderButton(RenderTreeBuilder builder, int sequence, Func<Task> onClick, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<Button>(0);
        builder.AddComponentParameter(1, "ButtonType", ButtonType.Button);
        builder.AddComponentParameter(2, "ButtonStyle", ButtonStyle.Primary);
        builder.AddComponentParameter(3, "ButtonSize", ButtonSize.Small);
        // Wraps the Func<Task> as the Button's onclick parameter, with this component as receiver,
        // so a click re-renders this modal once the handler's task completes.
        builder.AddComponentParameter(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
        // The lambda captures text, so each button's child content is just its own label.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Static because it only writes frames. The region lets the fixed inner numbers 0 to 3 be
    /// reused for every item in both lists.
    /// </summary>
    private static void RenderInfoItem(RenderTreeBuilder builder, int sequence, string label, object? value)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "li");
        builder.AddContent(1, label);
        builder.OpenElement(2, "strong");
        builder.AddContent(3, value);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// The span carries the CSS class and a dir attribute, "rtl" when isRightToLeft is true and
    /// "ltr" otherwise. A right-to-left date string can then lay out inside the line without
    /// reversing the label in front of it.
    /// </summary>
    private static void RenderDateItem(RenderTreeBuilder builder, int sequence, string label, string cssClass, bool isRightToLeft, string value)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "li");
        builder.AddContent(1, label);
        builder.OpenElement(2, "span");
        builder.AddAttribute(3, "class", cssClass);
        builder.AddAttribute(4, "dir", isRightToLeft ? "rtl" : "ltr");
        builder.OpenElement(5, "strong");
        builder.AddContent(6, value);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }
}
