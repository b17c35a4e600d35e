using System.Collections.Generic;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Interface to get localized system configuration
    /// <br>DataLog key/value pairs are translated to the Current UI culture.</br>
    /// </summary>
    public interface ILocalizedSystemInfo
    {
        /// <summary>
        /// Localized System Info with Current UI culture.
        /// First Key is used by DataLog SysConfig element
        /// </summary>
        /// <returns>First key is SysConfig element</returns>
        Task<List<KeyValuePair<string, List<KeyValuePair<string, List<KeyValuePair<string, string>>>>>>> LocalizedSystemInfoAsync();
        /// <summary>
        /// SYSCONFIG in Datalog, translated in current UI culture
        /// </summary>
        Dictionary<string, string> LocalizedSystem
        {
            // Only a getter is declared, so consumers cannot replace the dictionary through this
            // interface. Its keys and values are meant to be in the current UI culture, not a
            // fixed language.
            get;
        }
    }
}
