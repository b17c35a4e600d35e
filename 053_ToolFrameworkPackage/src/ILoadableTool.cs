using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Discoverable -> Loadable (ILoadable) -> Loadable Tool ( ILoadableTool | ILoadableTool&lt;T&gt; )
    /// 
    /// </summary>
    public interface ILoadableTool
    {
        /// <summary>
        /// From IDiscoverable
        /// Simple discovery type must be provided to identify the type of tool being managed
        /// </summary>
        Type ItemType { get; }

        /// <summary>
        /// From ILoadable
        /// Having items is how we know if we have successfully discovered something we could
        /// load.
        /// True means it does have at least one piece of data it can load if asked.
        /// False means it cannot load anything
        /// Null (unknown) means not enough is known about the environment
        /// to know whether we can load any data or not.
        /// </summary>
        bool? HasItems { get; }

        /// <summary>
        /// From ILoadable
        /// 
        /// This method returns true if the discovery was successful on trying to find
        /// any items for subsequent load. This method should attempt discovery of things we
        /// can "suck in" AKA load on behalf of a package.
        /// </summary>
        /// <returns>True if it discovery of things we can "suck in" AKA load on behalf of a package</returns>
        Task<bool> TryRunDiscovery();


        /// <summary>
        /// From ILoadable
        /// 
        /// attempts to load a "record" using a subclassed loadable
        /// </summary>
        IEnumerable<object> GetItems();
    }
}
