/*
 * Stands in for localized system information and exposes no entries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using ToolFrameworkPackage;

namespace Fakes
{
    public class LocalizedSystemInfo : ILocalizedSystemInfo
    {
        /// <summary>
        /// Each read builds a new empty dictionary, so changes made by callers are never kept.
        /// </summary>
        public Dictionary<string, string> LocalizedSystem => new Dictionary<string, string>();

        public Task<List<KeyValuePair<string, List<KeyValuePair<string, List<KeyValuePair<string, string>>>>>>> LocalizedSystemInfoAsync()
        {
            throw new System.NotImplementedException();
        }
    }
}
