/*
 * Declares how tools are found and resolved to ITool instances by type name, Guid or either, with
 * timestamped events around a discovery pass, and how processed test lists parse into tools or
 * nested staged keys.
 */
using ToolFrameworkPackage;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    public interface IDiscovery
    {
        bool AutoDiscoveryEnabled { get; set; }
        Task StartDiscovery();
        event EventHandler<DateTime> DiscoveryStarted;
        event EventHandler<DateTime> DiscoveryCompleted;
        ITool Resolve(string typeName);
        /// <summary>
        /// Unlike the type-name overload, lookup by Guid is asynchronous.
        /// </summary>
        Task<ITool> Resolve(Guid guid);
        Task<ITool> ResolveToITool(string typeOrGuid);
        Task LoadToolsAndDependencies(List<ITool> tools);
        public Task LoadToolsAndDependenciesIfNecessary(List<ITool> tools);
        Task<List<ITool>> ParseToolsToLoad(List<string> processedTestList);
        Task<List<List<IStagedKey>>> ParseTestList(List<string> processedTestList);
    }
}
