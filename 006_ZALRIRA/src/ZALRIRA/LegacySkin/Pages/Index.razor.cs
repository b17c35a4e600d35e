using ZALRIRA.LegacySkin.Shared;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;

namespace ZALRIRA.LegacySkin.Pages
{
    /// <summary>
    /// Served at the application root, so this is the first page shown.
    /// </summary>
    [Route("/")]
    public class Index : ComponentBase, IDisposable
    {
        /// <summary>
        /// Added as a valueless attribute to every element rendered below, so the page's scoped CSS
        /// selectors match them.
        /// </summary>
        private const string ScopeAttribute = "b-owe29y8xlr";
        /// <summary>
        /// Only substituted into the localized footer text for display; clicking the link goes
        /// through the view model instead.
        /// </summary>
        private const string HelpUrl = "diagnostics.example/go/techcenter/PCDiags";

        [Inject] private IPreferencesState PreferencesState { get; set; }

        [Inject] private IPlatformInfo PlatformInfo { get; set; }
        [Inject] private ViewModel Model { get; set; }

        [Inject] private ISystemInfo SystemInfo { get; set; }

        [Inject] private NavigationManager NavigationManager { get; set; }

        [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }

        [Inject] private SharedLocalizerContext.LocalizedContent Localizer { get; set; }

        /// <summary>
        /// Null when no user preferences are loaded, and HandleThemeChanged stops early in that
        /// case.
        /// </summary>
        private DisplayOptions DisplayOptions => PreferencesState.UserPreferences?.DisplayOptions;

        /// <summary>
        /// Empty until OnInitialized fills it, so the footer shows an empty version if SystemInfo
        /// has none.
        /// </summary>
        private string version = "";
        private string title = "IXVEVO PC Hardware Diagnostics ";
        private readonly string copyright = "Copyright 2024 IXVEVO Development Company, L.P.";

        protected override void OnInitialized()
        {
            // Paired with the unsubscribe in Dispose; every preference property change re-renders
            // this page.
            PreferencesState.PropertyChanged += HandlePreferenceChanged;

            // Falls back to an empty string when either SystemInfo or its ApplicationVersion is
            // null.
            version = (SystemInfo?.ApplicationVersion?.ToString() ?? "");

            // On developer builds the compile time is appended, e.g. "1.2" becomes "1.2 Build
            // Date:" followed by the compile time.
            if (SystemInfo?.IsDeveloperFlag ?? false)
            {
                version += $" Build Date:{SystemInfo?.ApplicationVersion?.CompileTime}";
            }

            // Replaces the initial title with model and product joined by a space, e.g. model "A"
            // and product "B" give "A B"; this value feeds the PageTitle.
            title = SystemInfo.Model + " " + SystemInfo.Product;
            // The view model navigates with this page's NavigationManager.
            Model.NavigationManager = NavigationManager;

            base.OnInitialized();
        }

        /// <summary>
        /// A null argument comes from the mouse click handler and always opens the site, while
        /// keyboard events open it only for Enter.
        /// </summary>
        private void OpenHpWebsite(KeyboardEventArgs args)
        {
            if (args is null)
            {
                Model.PopBrowseIxtaRixWebsite();
            }
            else if (args.Code == "Enter")
            {
                Model.PopBrowseIxtaRixWebsite();
            }

        }

        /// <summary>
        /// Compares the physical key code, so only the main Enter key triggers navigation and every
        /// other key is ignored.
        /// </summary>
        private void CheckForEnter(KeyboardEventArgs args, string target)
        {
            if (args.Code == "Enter")
            {
                NavigationManager.NavigateTo(target);
            }
        }

        private void HandlePreferenceChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Redraws the whole page, because any preference might change localized text or
            // display options.
            StateHasChanged();
        }

        private void HandleThemeChanged(ChangeEventArgs e)
        {
            // Without display options there is nowhere to store the theme, so the change is
            // dropped.
            if (DisplayOptions == null) return;

            // A null value parses as an empty string, and both that and any unknown name fall back
            // to SystemDefault.
            ApplicationTheme newTheme = Enum.TryParse<ApplicationTheme>((string)e.Value ?? string.Empty, out ApplicationTheme parsedTheme)
            ? parsedTheme
            : ApplicationTheme.SystemDefault;

            // Writes only when the theme really differs, which avoids a redundant assignment when
            // the same option is chosen again.
            if (DisplayOptions.ApplicationTheme == newTheme) return;
            DisplayOptions.ApplicationTheme = newTheme;
        }

        public void Dispose()
        {
            // Keeps the preferences state from calling StateHasChanged on this component after it
            // has left the page.
            PreferencesState.PropertyChanged -= HandlePreferenceChanged;
        }

        /// <summary>
        /// Sequence numbers are fixed literals in document order, so the renderer can match
        /// elements between renders; reordering or reusing them would disturb the diff.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            // The title field becomes the browser tab text through PageTitle.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(titleBuilder => titleBuilder.AddContent(2, title)));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n\r\n");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "page-container-flex bg-white flex column-container");
            builder.AddAttribute(6, "id", "main-menu");
            builder.AddAttribute(7, ScopeAttribute, true);
            builder.AddMarkupContent(8, "\r\n    ");

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "page-header-container");
            builder.AddAttribute(11, ScopeAttribute, true);
            builder.AddMarkupContent(12, "\r\n        ");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "primary-section-header-24");
            builder.AddAttribute(15, ScopeAttribute, true);
            builder.AddContent(16, Localizer.MainMenu);
            builder.CloseElement();
            builder.AddMarkupContent(17, "\r\n    ");
            builder.CloseElement();
            builder.AddMarkupContent(18, "\r\n\r\n    ");

            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "id", "sizingElement");
            builder.AddAttribute(21, "class", "content");
            builder.AddAttribute(22, ScopeAttribute, true);
            builder.AddMarkupContent(23, "\r\n        ");
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "inner style-override");
            builder.AddAttribute(26, ScopeAttribute, true);
            builder.AddMarkupContent(27, "\r\n            ");
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, ScopeAttribute, true);
            builder.AddMarkupContent(30, "\r\n                ");
            // Each item takes one odd outer sequence number, because AddNavItem opens a region
            // with its own inner numbering.
            AddNavItem(builder, 31, null, "systeminformation", "1", Localizer.SystemInformation);
            builder.AddMarkupContent(32, "\r\n                ");
            AddNavItem(builder, 33, null, "systemTests", "2", Localizer.SystemTests);
            builder.AddMarkupContent(34, "\r\n                ");
            // Only the component tests item receives an id attribute; the others pass null so no
            // id is rendered.
            AddNavItem(builder, 35, "comptests", "componentTests", "3", Localizer.ComponentTests);
            builder.AddMarkupContent(36, "\r\n                ");
            AddNavItem(builder, 37, null, "logs", "4", Localizer.TestLogs);
            builder.AddMarkupContent(38, "\r\n                 ");
            // Shares tab index "4" with the logs item, so keyboard focus moves between these two
            // in document order.
            AddNavItem(builder, 39, null, "uefidiagnostics", "4", Localizer.HpPcHardwareDiagnosticsUefi);
            builder.AddMarkupContent(40, "\r\n                ");
            AddNavItem(builder, 41, null, "language", "5", Localizer.LanguageSelection);
            builder.AddMarkupContent(42, "\r\n");
            builder.AddContent(43, "            ");
            builder.CloseElement();
            builder.AddMarkupContent(44, "\r\n        ");
            builder.CloseElement();
            builder.AddMarkupContent(45, "\r\n    ");
            builder.CloseElement();
            builder.AddMarkupContent(46, "\r\n\r\n    ");

            builder.OpenElement(47, "div");
            builder.AddAttribute(48, "class", "bottom style-override");
            builder.AddAttribute(49, ScopeAttribute, true);
            builder.AddMarkupContent(50, "\r\n        \r\n        ");
            builder.OpenElement(51, "div");
            builder.AddAttribute(52, "class", "home-desc");
            builder.AddAttribute(53, ScopeAttribute, true);
            builder.AddMarkupContent(54, "\r\n            ");

            builder.OpenElement(55, "div");
            builder.AddAttribute(56, "class", "version-info");
            builder.AddAttribute(57, ScopeAttribute, true);
            builder.AddMarkupContent(58, "\r\n                Version: ");
            builder.AddContent(59, version);
            builder.AddMarkupContent(60, "\r\n            ");
            builder.CloseElement();
            builder.AddMarkupContent(61, "\r\n            ");

            builder.OpenElement(62, "div");
            builder.AddAttribute(63, "class", "version-info");
            builder.AddAttribute(64, ScopeAttribute, true);
            builder.AddMarkupContent(65, "\r\n                ");
            builder.OpenElement(66, "span");
            builder.AddAttribute(67, "class", "link");
            builder.AddAttribute(68, "role", "link");
            builder.AddAttribute(69, "id", "helpurl");
            builder.AddAttribute(70, "tabindex", "0");
            // Key-up passes its arguments so only Enter acts, while click passes null so it always
            // acts.
            builder.AddAttribute(71, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, e => OpenHpWebsite(e)));
            builder.AddAttribute(72, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenHpWebsite(null)));
            builder.AddAttribute(73, ScopeAttribute, true);
            // The localized template marks the URL slot with "%s".
            builder.AddContent(74, Localizer.MoreInfoAboutUpdatesTemplate_Legacy.Replace("%s", HelpUrl));
            builder.CloseElement();
            builder.AddMarkupContent(75, "\r\n            ");
            builder.CloseElement();
            builder.AddMarkupContent(76, "\r\n            ");

            builder.OpenElement(77, "div");
            builder.AddAttribute(78, "class", "version-info");
            builder.AddAttribute(79, ScopeAttribute, true);
            builder.AddMarkupContent(80, "\r\n                &#169; ");
            builder.AddContent(81, copyright);
            builder.AddMarkupContent(82, "\r\n            ");
            builder.CloseElement();
            builder.AddMarkupContent(83, "\r\n        ");
            builder.CloseElement();
            builder.AddMarkupContent(84, "\r\n    ");
            builder.CloseElement();
            builder.AddMarkupContent(85, "\r\n");
            builder.CloseElement();
        }

        /// <summary>
        /// Wraps one menu entry in a region so its inner sequence numbers 0 to 10 cannot collide
        /// with the caller's numbers. Leaving out sequence 1 when id is null is allowed because
        /// sequence numbers only have to rise.
        /// </summary>
        private void AddNavItem(RenderTreeBuilder builder, int sequence, string id, string target, string tabIndex, string text)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            if (id != null)
            {
                builder.AddAttribute(1, "id", id);
            }
            builder.AddAttribute(2, "class", "page-nav-item rounded padded");
            builder.AddAttribute(3, "role", "button");
            // The lambdas capture this item's target, so each entry navigates to its own route
            // whether it is activated by the Enter key or by a click.
            builder.AddAttribute(4, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, e => CheckForEnter(e, target)));
            builder.AddAttribute(5, "tabindex", tabIndex);
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigationManager.NavigateTo(target)));
            builder.AddAttribute(7, ScopeAttribute, true);
            builder.AddMarkupContent(8, "\r\n                    ");
            builder.AddContent(9, text);
            builder.AddMarkupContent(10, "\r\n                ");
            builder.CloseElement();
            builder.CloseRegion();
        }
    }
}
