namespace ZALRIRA.LegacySkin.Pages.Information
{
    using Microsoft.AspNetCore.Components;

    /// <summary>
    /// Base class that holds the parameters for the individual information tabs.
    /// </summary>
    /// <seealso cref="ComponentBase" />
    public class BaseTab :ComponentBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether a tab should be shown.
        /// </summary>
        /// <value><c>true</c> if tab should be shown; otherwise, <c>false</c>.</value>
        [Parameter]
        public bool Show { get; set; }
    }
}
