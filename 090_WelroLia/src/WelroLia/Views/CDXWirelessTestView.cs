/*
 * Adds image path helpers to the wireless test view, joining a shared base path with a suffix
 * chosen by signal strength or one for the loading state.
 */
#region ImportNamespace

using System.Runtime.CompilerServices;
using Microsoft.AspNetCore.Components;
using App.Strings;
using WelroLia.Helper;
using WelroLia.Models;
using ToolFrameworkPackage;

#endregion

namespace WelroLia.Views
{
    public partial class CDXWirelessTestView : ViewBase<CDXWirelessModuleTestViewModel, CDXWirelessModuleTest>
    {
        /// <summary>
        /// Signal quality falls into four bands: up to 25, 26–50, 51–75 and 76–100. For example, 60
        /// picks the third image, a negative value picks the first, and anything above 100 returns
        /// an empty string.
        /// </summary>
        public string GetWifiImg(int signalQuality)
        {
            string basePath = StringCache.Text115();
            if (signalQuality <= 25)
            {
                return basePath + StringCache.Text116();
            }
            else if (signalQuality <= 50)
            {
                return basePath + StringCache.Text117();
            }
            else if (signalQuality <= 75)
            {
                return basePath + StringCache.Text118();
            }
            else if (signalQuality <= 100)
            {
                return basePath + StringCache.Text119();
            }
            return string.Empty;
        }

        public string GetLoadingImg()
        {
            // Uses the same base path as GetWifiImg, so moving the images means changing only that
            // one shared value.
            return StringCache.Text115() + StringCache.Text120();

        }
    }
}
