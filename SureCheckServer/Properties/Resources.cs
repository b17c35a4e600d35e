using System.Globalization;
using System.Resources;

namespace SureCheckServer.Properties
{
    /// <summary>
    /// Accessors of the SureCheckServer resources (the PowerShell scripts of the update service);
    /// the resource file did not come with the code.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("SureCheckServer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string GetMissingDrivers => ResourceManager.GetString("GetMissingDrivers", Culture);

        internal static string UpdateDrivers => ResourceManager.GetString("UpdateDrivers", Culture);
    }
}
