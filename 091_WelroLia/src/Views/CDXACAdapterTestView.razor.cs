using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using WelroLia.ViewModels;
using WelroLia.Views;
using Resources;
using ViewBase = WelroLia.Views.ViewBase;

namespace WelroLia.Views
{
    /// <summary>
    /// Blazor view class for CDX AC Adapter Test
    /// </summary>
    public partial class CDXACAdapterTestView : ViewBase<CDXACAdapterTestViewModel, CDXACAdapterTest>
    {
        #region Public methods

        /// <summary>
        /// Gets Loading image data url
        /// </summary>
        /// <returns>Loading url string</returns>
        public string GetLoadingImg()
        {
            // The loading image's data URL is kept as two string-table entries and joined here;
            // both parts are needed, in this order.
            return StringTable.GetString93() + StringTable.GetString94();
        }

        #endregion
    }
}
