using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// ILoadableManager is the discovery and load manager for different types of tools.
    /// 
    /// Discoverable -> Loadable (ILoadable) -> Loadable Tool ( ILoadableTool | ILoadableTool&lt;T&gt; ) -> ILoadableToolManager
    /// </summary>
    public interface ILoadableToolManager
    {
        /// <summary>
        /// has the manager run a prior discovery operation and currently have items registered it can load?
        /// </summary>
        /// <typeparam name="T">Type of loadable tool being managed</typeparam>
        /// <returns>
        /// true: have items
        /// false: don't have items
        /// null: discovery hasn't been run to identify if item(s) are present
        /// </returns>
        bool? HasItems<T>();

        /// <summary>
        /// Tries to run discovery.The discovery method that returns items is identified
        /// by JSON tool configuration or drivers deployed on the platform.
        /// </summary>
        /// <typeparam name="T">Type of loadable tool being managed (e.g. ILoadable&lt;MyConfiguration&gt;)</typeparam>
        /// <returns>
        /// true: have items
        /// false: don't have items
        /// </returns>
        Task<bool> TryRunDiscovery<T>();

        /// <summary>
        /// Gets all the items that have been discovered to be loaded
        /// 
        /// Returns items of a specific type that has been identified via any previous tool discovery routine.
        /// </summary>
        /// <typeparam name="T">Type of loadable tool being managed</typeparam>
        /// <returns>list of items which have been discovered and are loadable</returns>
        List<T> GetItems<T>();


        /// <summary>
        /// Given a discovery type and instance of a tool to load the tool into memory.
        /// Discovery tools should be loaded first.
        /// </summary>
        /// <param name="type">type of tool being loaded</param>
        /// <param name="tool">discovery tool that will be loaded in memeory</param>
        /// <returns>Task so an await can be made</returns>
        Task RegisterDiscoveryTool(Type type, ILoadableTool tool);
    }
}
