using ZALRIRA.SharedLib.Helpers;
using Microsoft.AspNetCore.Components;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents
{
    /// <summary>
    /// Base for the troubleshooter screens: holds the online flag, the screen reader flag and the
    /// injected UrlHelper that opens help pages.
    /// </summary>
    public class TroubleshooterBase : ComponentBase
    {
        [Inject]
        protected UrlHelper UrlHelper { get; set; }

        /// <summary>
        /// Class names of the troubleshooter views, looked up by key in the assembly's hashed
        /// string table; that table is not in the repo, so every key gives an empty string.
        /// </summary>
        protected static string S(string key) => string.Empty;

        [Parameter]
        public bool HasInternetConnection { get; set; }

        // This flag hides components from the screen reader when some other component is active and screen readers shouldn't see them yet.
        [Parameter]
        public bool HideFromScreenReader { get; set; }

        private bool? _prevHasInternetConnection = null;

        protected override Task OnParametersSetAsync()
        {
            // Re-render only when the online flag changes; the first call always passes because
            // the stored value starts null.
            if (_prevHasInternetConnection == HasInternetConnection)
            {
                return Task.CompletedTask;
            }
            _prevHasInternetConnection = HasInternetConnection;
            // InvokeAsync runs StateHasChanged on the renderer's dispatcher.
            return InvokeAsync(StateHasChanged);
        }
    }
}
