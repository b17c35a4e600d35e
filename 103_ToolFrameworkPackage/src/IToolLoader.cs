using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    public interface IToolLoader
    {
        /// <summary>
        /// Executes the file path if it is a file that was found.
        /// 
        /// <para/>
        /// or 
        /// 
        /// <para/>
        /// Executes all of the file paths if it is a directory.
        /// 
        /// </summary>
        Task<IToolLoader> Load(string path);

        /// <summary>
        /// Each entry is loaded as the single-path overload would load it.
        /// </summary>
        Task<IToolLoader> Load(System.Collections.Generic.List<string> path);

        /// <summary>
        /// Concurrent so tool contexts can be added and read from several threads at once.
        /// </summary>
        ConcurrentDictionary<IToolContextKey, IToolContext> ToolContextDictionary { get; }

        /// <summary>
        /// Loads Tools
        /// </summary>
        Task<IToolLoader> Load(IEnumerable<ITool> tools);

        /// <summary>
        /// This method was created for units of work that have finished with
        /// a ToolLoader instance. This method is sometimes required since the
        /// application domain retains the Tool.dll in use.
        /// 
        /// Usually in a loop using the instance to Load(assemblyName) then
        /// UnInstall()
        /// </summary>
        Task<bool> UnInstall();

        /// <summary>
        /// Allows the caller to limit the Uninstall to only the given tool.
        /// </summary>
        Task<bool> UnInstall(IEnumerable<ITool> tools);
    }
}
