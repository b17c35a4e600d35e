/*
 * Renders the page at /about, which shows a localized purpose text, the application version and
 * two buttons that forward to the main window: one exports logs and one shuts the application
 * down. OnInitializedAsync reads the version into a field and subscribes to the localization
 * context's language-change event. The handler only asks for a re-render, so localized strings are
 * read again from the localizer on the next BuildRenderTree call. Dispose removes that
 * subscription. Rendering is written by hand against RenderTreeBuilder, using builder calls for
 * dynamic parts and literal markup strings for static ones.
 */
using System;
using Interfaces;
using ZALRIRA.LegacySkin.Shared;
using ZALRIRA.SharedLib.General;
using static ZALRIRA.SharedLocalizer.SharedLocalizerContext;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.ComponentModel;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Pages
{
    /// <summary>
    /// About page for displaying application information and control buttons.
    /// Provides options to save logs and exit the application.
    /// </summary>
    [Route("/about")]
    public class About : ComponentBase, IDisposable
    {
        #region - - - - - - Dependency Injection - - - - - -

        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        [Inject]
        private IMainWindow MainWindow { get; set; }
        [Inject]
        private AppSettings Settings { get; set; }
        [Inject]
        private ISystemInformation SystemInformation { get; set; }
        [Inject]
        private ISystemInfo SystemInfo { get; set; }
        [Inject]
        private ViewModel Model { get; set; }
        [Inject]
        private ILocalizeContext LocalizeContext { get; set; }
        [Inject]
        private LocalizedContent Localizer { get; set; }
        [Inject]
        private NavigationManager NavigationManager { get; set; }

        #endregion - - - - - - Dependency Injection - - - - - -

        /// <summary>
        /// Added as a valueless attribute to every builder-created element. The same name is also
        /// typed inside the literal markup strings below, so changing it here without editing those
        /// strings leaves static and dynamic elements with different attributes and splits any
        /// styling keyed to it.
        /// </summary>
        private const string CssScope = "b-rqwevxbbbs";
        /// <summary>
        /// Matches the inline style written literally in the shortcut cells, so the two cells of
        /// each row look alike only while both are kept in step.
        /// </summary>
        private const string CellStyle = "border:hidden; white-space:nowrap; padding-bottom: 1em;";
        private const string ButtonStyle = "font-size: 1em; height:auto; line-height:normal;";

        /// <summary>
        /// Starts empty so the version paragraph never receives null.
        /// </summary>
        private string versionName = "";
        /// <summary>
        /// Selects the spinner branch or the content branch in BuildRenderTree.
        /// </summary>
        private bool isLoading = true;

        /// <summary>
        /// Exports diagnostic logs.
        /// </summary>
        private async Task ExportLogs()
        {
            // Awaited so that the EventCallback wrapping this method re-renders the page only
            // after the export task completes.
            await MainWindow.ExportLogs();
        }

        /// <summary>
        /// Exits the application.
        /// </summary>
        private void ExitApplication()
        {
            // No state in this component changes here; the outcome depends entirely on the main
            // window.
            MainWindow.ShutDown();
        }

        #region - - - - - - Life Cycle Events - - - - - -

        /// <summary>
        /// Initializes the component.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // Cleared synchronously before any await, so the render that follows initialization
            // takes the content branch.
            isLoading = false;
            // Paired with the removal in Dispose; without it, the context would keep a reference
            // to this component and keep calling StateHasChanged on it after it leaves the page.
            LocalizeContext.LanguageChanged += PropertyChangedEventHandler;
            // Null-conditional chain: if SystemInfo or its ApplicationVersion is null, versionName
            // becomes "" and the version paragraph renders empty; otherwise it holds the version's
            // ToString text.
            versionName = SystemInfo?.ApplicationVersion?.ToString() ?? "";
            await base.OnInitializedAsync();
        }

        #region - - - - - - IDisposable - - - - -

        /// <summary>
        /// Cleans up event handlers.
        /// </summary>
        public void Dispose()
        {
            // Uses the same method group as the subscription, so the delegates compare equal and
            // the handler is actually removed.
            LocalizeContext.LanguageChanged -= PropertyChangedEventHandler;
        }

        #endregion - - - - - - IDisposable - - - - -

        /// <summary>
        /// Handles language change events.
        /// </summary>
        private void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            // Only schedules a re-render. Localized strings are pulled from Localizer inside
            // BuildRenderTree, so a new language appears without this component storing any text.
            StateHasChanged();
        }

        #endregion - - - - - - Life Cycle Events - - - - - -

        #region - - - - - - Rendering - - - - - -

        /// <summary>
        /// Renders the about window with a loading spinner or the application details.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The integers are sequence numbers that Blazor's diff uses to identify each source
            // position. Keep them fixed and increasing in source order, never shared between the
            // two branches; when inserting a call, give it an unused number instead of renumbering
            // neighbours.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "about-window");
            builder.AddAttribute(2, CssScope, true);
            builder.AddMarkupContent(3, "\r\n");

            // Both branches sit inside the same about-window div, so only its children change when
            // the flag flips.
            if (isLoading)
            {
                builder.AddContent(4, "        ");
                builder.OpenComponent<SpinnerComponent>(5);
                // TypeCheck<string> returns its argument unchanged but fails compilation if
                // InitializingDiagnostics stops being a string.
                builder.AddAttribute(6, "Message", (object)RuntimeHelpers.TypeCheck<string>(Localizer.InitializingDiagnostics));
                builder.CloseComponent();
                builder.AddMarkupContent(7, "\r\n");
            }
            else
            {
                builder.AddContent(8, "        ");

                // about-content
                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "id", "about-content");
                builder.AddAttribute(11, CssScope, true);
                builder.AddMarkupContent(12, "\r\n            ");
                // Static title block emitted as one literal markup frame; its text is not
                // localized, and the diff compares it only as a whole string.
                builder.AddMarkupContent(13,
                    "<div id=\"section-title\" b-rqwevxbbbs>\r\n" +
                    "                <div id=\"title-bar\" b-rqwevxbbbs>\r\n" +
                    "                    <div class=\"header2\" id=\"hp-pc-diags\" b-rqwevxbbbs>Contoso PC Hardware Diagnostics Windows</div>\r\n" +
                    "                </div>\r\n" +
                    "            </div>\r\n            ");

                // about-body
                builder.OpenElement(14, "div");
                builder.AddAttribute(15, "id", "about-body");
                builder.AddAttribute(16, CssScope, true);
                builder.AddMarkupContent(17, "\r\n                ");

                // main-message
                builder.OpenElement(18, "div");
                builder.AddAttribute(19, "id", "main-message");
                builder.AddAttribute(20, CssScope, true);
                builder.AddMarkupContent(21, "\r\n                    ");

                builder.OpenElement(22, "p");
                builder.AddAttribute(23, CssScope, true);
                // Read on every render, which is what lets a language change show up after the
                // handler's StateHasChanged.
                builder.AddContent(24, Localizer.ApplicationPurpose);
                builder.CloseElement();
                builder.AddMarkupContent(25, "\r\n                    <br b-rqwevxbbbs>\r\n                    ");

                builder.OpenElement(26, "p");
                builder.AddAttribute(27, CssScope, true);
                builder.AddContent(28, versionName);
                builder.CloseElement();
                builder.AddMarkupContent(29, "\r\n                    <br b-rqwevxbbbs>\r\n                    <br b-rqwevxbbbs>\r\n                    ");

                // Two rows, each pairing a button cell built through the builder with a static
                // markup cell that holds a shortcut label.
                builder.OpenElement(30, "table");
                builder.AddAttribute(31, "style", "border:hidden; width:60%;");
                builder.AddAttribute(32, CssScope, true);
                builder.AddMarkupContent(33, "\r\n                        ");

                // Save logs row
                builder.OpenElement(34, "tr");
                builder.AddAttribute(35, "style", "border:hidden");
                builder.AddAttribute(36, CssScope, true);
                builder.AddMarkupContent(37, "\r\n                            ");
                builder.OpenElement(38, "td");
                builder.AddAttribute(39, "nowrap", true);
                builder.AddAttribute(40, "style", CellStyle);
                builder.AddAttribute(41, CssScope, true);
                builder.AddMarkupContent(42, "\r\n                                ");
                builder.OpenElement(43, "span");
                builder.AddAttribute(44, "class", "log-text-container");
                builder.AddAttribute(45, CssScope, true);
                builder.AddMarkupContent(46, "\r\n                                    ");
                builder.OpenElement(47, "button");
                builder.AddAttribute(48, "id", "btn-save-logs");
                builder.AddAttribute(49, "class", "hp-btn primary");
                builder.AddAttribute(50, "style", ButtonStyle);
                builder.AddAttribute(51, "aria-hidden", "true");
                // Created with this as the receiver, so Blazor re-renders this component when the
                // handler's task finishes.
                builder.AddAttribute(52, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ExportLogs));
                builder.AddAttribute(53, CssScope, true);
                builder.AddContent(54, Localizer.SaveLogs);
                builder.CloseElement();
                builder.AddMarkupContent(55, "\r\n                                ");
                builder.CloseElement();
                builder.AddMarkupContent(56, "\r\n                            ");
                builder.CloseElement();
                builder.AddMarkupContent(57, "\r\n                            ");
                // Static label text only; this component registers no key binding for it.
                builder.AddMarkupContent(58,
                    "<td nowrap style=\"border:hidden; white-space:nowrap; padding-bottom: 1em;\" b-rqwevxbbbs>\r\n" +
                    "                                <span class=\"log-text-container\" b-rqwevxbbbs>Ctrl+S</span>\r\n" +
                    "                            </td>\r\n                        ");
                builder.CloseElement();
                builder.AddMarkupContent(59, "\r\n                        ");

                // Exit row
                builder.OpenElement(60, "tr");
                builder.AddAttribute(61, "style", "border:hidden");
                builder.AddAttribute(62, CssScope, true);
                builder.AddMarkupContent(63, "\r\n                            ");
                builder.OpenElement(64, "td");
                builder.AddAttribute(65, "nowrap", true);
                builder.AddAttribute(66, "style", CellStyle);
                builder.AddAttribute(67, CssScope, true);
                builder.AddMarkupContent(68, "\r\n                                ");
                builder.OpenElement(69, "button");
                builder.AddAttribute(70, "id", "btn-exit");
                builder.AddAttribute(71, "class", "hp-btn primary");
                builder.AddAttribute(72, "style", ButtonStyle);
                builder.AddAttribute(73, "aria-hidden", "true");
                // ExitApplication returns void, so the factory's Action overload is used and the
                // re-render follows immediately after the call.
                builder.AddAttribute(74, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ExitApplication));
                builder.AddAttribute(75, CssScope, true);
                builder.AddContent(76, Localizer.Exit);
                builder.CloseElement();
                builder.AddMarkupContent(77, "\r\n                            ");
                builder.CloseElement();
                builder.AddMarkupContent(78, "\r\n                            ");
                builder.AddMarkupContent(79,
                    "<td nowrap style=\"border:hidden; white-space:nowrap; padding-bottom: 1em;\" b-rqwevxbbbs>\r\n" +
                    "                                <span class=\"log-text-container\" b-rqwevxbbbs>Alt+F4</span>\r\n" +
                    "                            </td>\r\n                        ");
                builder.CloseElement();
                builder.AddMarkupContent(80, "\r\n                    ");

                // Each CloseElement ends the most recently opened element, so closes must mirror
                // the opens in reverse order; a missing or extra close would attach later content
                // to the wrong parent.
                builder.CloseElement(); // table
                builder.AddMarkupContent(81, "\r\n                ");
                builder.CloseElement(); // main-message
                builder.AddMarkupContent(82, "\r\n            ");
                builder.CloseElement(); // about-body
                builder.AddMarkupContent(83, "\r\n        ");
                builder.CloseElement(); // about-content
                builder.AddMarkupContent(84, "\r\n");
            }

            // Closes about-window, which was opened before the branch and is closed here for both
            // branches.
            builder.CloseElement();
            // Emitted after about-window is closed, so page-mask is its sibling rather than its
            // child, and it is present whichever branch rendered.
            builder.AddMarkupContent(85, "\r\n<div id=\"page-mask\" b-rqwevxbbbs></div>");
        }

        #endregion - - - - - - Rendering - - - - - -
    }
}
