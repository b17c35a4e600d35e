/*
 * Loads tool plugins from assembly files, from directories and from assemblies embedded as
 * resources, and creates the concrete ITool types it can construct. It installs those tools and
 * keeps their contexts in a concurrent dictionary keyed by tool id and instance id. Paths flow
 * through LoadToolsFromPaths, LoadToolsFromAssemblies and CreateTools. The resulting tools then
 * pass to Load(IEnumerable<ITool>), which wraps each in a ToolContext, installs them in grouped
 * parallel rounds or one by one, uninstalls the ones that failed and registers the rest. The
 * UnInstall overloads read the same dictionary to uninstall by id.
 */
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Versioning;
using ToolFrameworkPackage;
using App.Text;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage;

public class ToolLoader :
    IToolLoader
{
    private readonly ToolFramework toolFramework;
    private readonly ILocalizeContext localizeContext;
    private readonly ISystemInfo systemInfo;
    private readonly IToolFactory toolFactory;
    /// <summary>
    /// An installed tool with instance ids is stored once per instance id, and a tool without
    /// instances is stored under the same literal instance id its context was built with, so one
    /// tool id can map to several keys.
    /// </summary>
    public ConcurrentDictionary<IToolContextKey, IToolContext> ToolContextDictionary { get; } = new();
    private object LoadLock { get; } = new object();
    public ToolLoader(ToolFramework toolFramework, ILocalizeContext localizeContext, ISystemInfo systemInfo, IToolFactory toolFactory)
    {
        this.toolFramework = toolFramework;
        this.localizeContext = localizeContext;
        this.systemInfo = systemInfo;
        this.toolFactory = toolFactory;
    }
    public async Task<IToolLoader> Load(string path)
    {
        IEnumerable<ITool> toolsIn = await LoadToolsFromPaths([path]);
        return await Load(toolsIn.ToList());
    }
    public async Task<IToolLoader> Load(List<string> path)
    {
        IEnumerable<ITool> toolsIn = await LoadToolsFromPaths(path);
        return await Load(toolsIn.ToList());
    }
    /// <summary>
    /// Any failure, including a path that does not exist, yields false, so a missing path counts as
    /// neither a file nor a directory and LoadToolsFromPaths drops it.
    /// </summary>
    private static bool IsDirectory(string path)
    {
        try // is the path a directory?
        {
            return File.GetAttributes(path).HasFlag(FileAttributes.Directory);
        }
        catch (Exception)
        {
            return false;
        }
    }
    private static bool IsFile(string path)
    {
        try // is the path a file?
        {
            return !File.GetAttributes(path).HasFlag(FileAttributes.Directory); // return true if it is not a directory
        }
        catch (Exception)
        {
            return false;
        }
    }
    private Task<IEnumerable<ITool>> LoadToolsFromPaths(List<string> paths)
    {
        return Task.Run(() =>
        {
            // Only the top level of each directory is searched, using the file pattern from the
            // string table, and explicit file paths are appended after the directory results.
            List<string> zalriraToolPaths = paths.
                Where(IsDirectory)
                .SelectMany(static g => Directory.GetFiles(g, StringTable.Literal155(), SearchOption.TopDirectoryOnly))
                .ToList();
            zalriraToolPaths.AddRange(paths.Where(IsFile));
            // Paths that fail to load as assemblies come back null and are removed, so a bad file
            // only loses its own tools.
            return LoadToolsFromAssemblies(zalriraToolPaths
                .Select(LoadAssembly)
                .Where(static g => g != null)
                .Select(static g => g!)
                .ToList());
        });
    }
    /// <summary>
    /// Tools from an assembly's embedded assemblies, found recursively to any depth, are added
    /// before the tools of the assembly itself.
    /// </summary>
    private IEnumerable<ITool> LoadToolsFromAssemblies(List<Assembly> assemblies)
    {
        List<ITool> tools = [];
        foreach (Assembly assembly in assemblies)
        {
            IEnumerable<Assembly> embedded = LoadEmbeddedAssemblies(assembly);
            if (embedded.Any())
            {
                tools.AddRange(LoadToolsFromAssemblies(embedded.ToList()));
            }
            tools.AddRange(CreateTools(assembly));
        }
        return tools;
    }
    private Assembly? LoadAssembly(string path)
    {
        try
        {
            // LoadFile needs an absolute path, hence GetFullPath; any load error returns null
            // instead of throwing.
            return Assembly.LoadFile(Path.GetFullPath(path));
        }
        catch (Exception)
        {
            return null;
        }
    }
    private static IEnumerable<Assembly> LoadEmbeddedAssemblies(Assembly? assembly)
    {
        List<Assembly> assemblies = [];
        if (assembly == null)
        {
            return assemblies;
        }
        foreach (string resourceName in assembly.GetManifestResourceNames())
        {
            try
            {
                // Only resources whose name ends with the string-table suffix, compared
                // case-insensitively, are treated as assemblies.
                if (!resourceName.EndsWith(StringTable.Literal0(), StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                using Stream? stream = assembly.GetManifestResourceStream(resourceName);
                if (stream == null)
                {
                    continue;
                }
                // The whole resource is read into memory and loaded from bytes, and an exception
                // for one resource skips just that resource.
                byte[] assemblyBytes = new byte[stream.Length];
                stream.ReadExactly(assemblyBytes, 0, (int)stream.Length);
                assemblies.Add(Assembly.Load(assemblyBytes));
            }
            catch (Exception)
            {
            }
        }
        return assemblies;
    }
    private static IEnumerable<ITool> CreateTools(Assembly? assembly)
    {
        List<ITool> tools = [];
        if (assembly == null)
        {
            return tools;
        }
        // Types whose dependencies cannot be resolved come back null and are skipped.
        Type?[] types;
        try
        {
            types = assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException e)
        {
            types = e.Types;
        }
        // A type qualifies when it is non-null, not abstract (which also excludes interfaces) and
        // implements ITool directly or through a base type.
        foreach (Type loadableType in types.Where(static type => type != null && !type.IsAbstract && type.GetInterfaces().Contains(typeof(ITool))))
        {
            try // load the class from the assembly
            {
                // Activator.CreateInstance uses the public parameterless constructor, so a tool
                // type without one throws and is skipped by the catch below.
                if (Activator.CreateInstance(loadableType) is ITool zalriraTool)
                {
                    tools.Add(zalriraTool);
                }
            }
            catch (Exception)
            {
               // could not be instantiated so ignore
            }
        }
        return tools;
    }
    public Task<IToolLoader> Load(IEnumerable<ITool> toolsIn)
    {
        return Task.Run<IToolLoader>(async () => 
        {
            // Tools that already carry a FrameworkContext are skipped, as are ids already present
            // under any instance key.
            List<ToolContext> Contexts =
                toolsIn
                    .Where(static g => g.FrameworkContext == null)
                    .Select(g => new ToolContext(g, toolFramework, localizeContext, toolFramework.Trace, systemInfo, State.NoInstall, StringTable.Literal18()))
                    .Where(g => !ToolContextDictionary.Keys.Any(k => k.Id == g.Tool.Id))
                    .ToList();
            List<ToolContext> installed = new List<ToolContext>();
            // DOP caps the PLINQ workers per round at 6, while the custom scheduler is sized to
            // the processor count.
            int DOP = 6;
            EventLogger eventLogger = new(StringTable.Literal161());
            Stopwatch sw = Stopwatch.StartNew();
            // When the environment variable named in the string table is unset, the grouped
            // parallel path runs; when it is set, contexts install sequentially.
            if (Environment.GetEnvironmentVariable(StringTable.Literal162()) == null)
            {
                CustomTaskScheduler customTaskScheduler = new CustomTaskScheduler(Environment.ProcessorCount, ThreadPriority.Highest);
                try
                {
                    // Contexts are grouped into queues by BuildToolKey, and because each round
                    // takes at most one context per queue, tools sharing a key never install at
                    // the same time.
                    List<Queue<ToolContext>> contextsForParallelProcessing =
                        Contexts
                            .Where(g => !ToolContextDictionary.Keys.Any(k => k.Id == g.Tool.Id))
                            .GroupBy(static g => BuildToolKey(g.Tool.GetType()))
                            .Select(static g => new Queue<ToolContext>(g))
                            .ToList();
                    // Each round takes one context from every non-empty queue. For example, if
                    // queue A holds three contexts and B holds one, round one installs A1 and B1
                    // together, and rounds two and three install A2 and then A3 alone.
                    while (contextsForParallelProcessing.Any(static g => g.Any()))
                    {
                        List<ToolContext> parallelForLoop_Contexts =
                            contextsForParallelProcessing
                                .Where(static g => g.Any())
                                .Select(static g => g.Dequeue())
                                .ToList();
                        // .Result blocks until the whole round finishes, so rounds run strictly
                        // one after another on the custom scheduler.
                        IEnumerable<(bool success, ToolContext context)> result = Task.Factory
                            .StartNew(
                                () => InstallInParallel(parallelForLoop_Contexts, DOP),
                                CancellationToken.None,
                                TaskCreationOptions.None,
                                customTaskScheduler
                            ).Result;
                        installed.AddRange(
                            result
                                .Where(static x => x.success)
                                .Select(static x => x.context));
                    }
                    await eventLogger.InformationAsync(StringTable.Literal163(), EventLoggerInstanceId.ParallelLoaderId, $"{StringTable.Literal164()}{sw.Elapsed}{StringTable.Literal165()}{DOP}{StringTable.Literal166()}{Environment.ProcessorCount}");
                }
                finally
                {
                    // The scheduler is disposed even when an install throws out of the loop.
                    customTaskScheduler.Dispose();
                }
            }
            else
            {
                installed =
                (from context in Contexts
                    where !ToolContextDictionary.Keys.Any(k => k.Id == context.Tool.Id)
                    where context.Install().Result
                    select context).ToList();
                await eventLogger.InformationAsync(StringTable.Literal163(), EventLoggerInstanceId.ParallelLoaderId, $"{StringTable.Literal167()}{sw.Elapsed}");
            }
            // Every built context that did not install successfully, on either path, is
            // uninstalled and waited on before registration starts.
            Contexts.
                Where(context => !installed.Contains(context))
                .ToList()
                .ForEach(static context => context.Uninstall().Wait());
            installed.
                ForEach(toolContext =>
                {
                    // A tool with instance ids gets a separate factory-created tool and context
                    // for each instance, replacing any entry under the default instance key.
                    if(toolContext.Tool.Instances.Any())
                    {
                        ToolContextDictionary.TryRemove(new ToolContextKey(toolContext.Tool.Id, StringTable.Literal18()), out _);
                        toolContext.Tool.Instances.ForEach(instanceId =>
                        {
                            ITool tool = toolFactory.Create(toolContext.Tool);
                            ToolContext instanceToolContext = new(tool, 
                                                                 toolFramework, 
                                                                 localizeContext, 
                                                                 toolFramework.Trace, 
                                                                 systemInfo, 
                                                                 toolContext.InstallationState, 
                                                                 instanceId);
                            // Instance ids of the original tool that the new tool lacks are copied
                            // over, so each instance tool carries the full instance list.
                            toolContext.Tool.Instances
                                .Where(existingInstanceId => !tool.Instances.Contains(existingInstanceId))
                                .ForEach(existingInstanceId => tool.Instances.Add(existingInstanceId));

                            tool.DefaultProgramName = toolContext.Tool.DefaultProgramName;
                            // TryAdd leaves any existing entry for the same id and instance
                            // untouched.
                            ToolContextDictionary.TryAdd(new ToolContextKey(toolContext.Tool.Id, instanceId), instanceToolContext);
                        });
                    }
                    else
                    {
                        // Without instances, the tool is registered under the default instance key
                        // with its own FrameworkContext cast to IToolContext.
                        ToolContextDictionary.TryAdd(new ToolContextKey(toolContext.Tool.Id, StringTable.Literal18()), (toolContext.Tool.FrameworkContext as IToolContext)!);
                    }
                });
            ToolContextDictionary.Values.ToList().ForEach(IgnoreContext);
            return this;
        });

        static void IgnoreContext(IToolContext _)
        {
        }
    }
    internal static string BuildToolKey(Type tool)
    {
        // Types from an assembly that has a resource ending in the string-table suffix key to the
        // plain base type name, so two such tools with base type X share the group X. Otherwise a
        // fresh random number is appended on every call, so each such tool typically forms its own
        // group.
        string suffix = tool.Assembly.GetManifestResourceNames().Any(static g => g.EndsWith(StringTable.Literal156())) ? string.Empty : new Random().NextDouble().ToString();
        return $"{tool.BaseType?.Name}{suffix}";
    }
    internal static IEnumerable<(bool success, ToolContext context)> InstallInParallel(IEnumerable<ToolContext> contexts, int DOP)
    {
        // Each context's Install is waited on synchronously inside a PLINQ worker, pairing the
        // success flag with its context; the query runs only when the caller enumerates it.
        return contexts.AsParallel().WithDegreeOfParallelism(DOP).Select(static context => (context.Install().Result, context));
    }
    public Task<bool> UnInstall()
    {
        // UninstallAll runs on a thread-pool thread, and its result is the task's result.
        return Task.Run(UninstallAll);
    }
    public Task<bool> UnInstall(IEnumerable<ITool> toolsIn)
    {
        return Task.Run(() =>
        {
            try
            {
                // Only the first key met for each matching id is uninstalled, and ToList forces
                // every uninstall to run here.
                IEnumerable<bool> results = ToolContextDictionary.Keys.DistinctBy(static g => g.Id)
                    .Where(g => toolsIn.Any(x => x.Id == g.Id))
                    .Select(g => ToolContextDictionary[g].Uninstall().Result)
                    .ToList();
                // results are evaluated before the keys are removed, because the query is lazy
                // remove from dict, every instance key of each id
                ToolContextDictionary.Keys
                    .Where(g => toolsIn.Any(x => x.Id == g.Id))
                    .ForEach(g => ToolContextDictionary.TryRemove(g, out _));
                // Returns true only when every uninstall reported true; an exception anywhere,
                // including during removal, gives false.
                return results.All(static g => g);
            }
            catch
            {
                return false;
            }
        });
    }
    private bool UninstallAll()
    {
        // Each distinct id is uninstalled through its first key; All stops at the first false, so
        // ids after it are not uninstalled in that call.
        return ToolContextDictionary.Keys.DistinctBy(static g => g.Id)
            .Select(UninstallKey)
            .All(static g => g);
    }
    private bool UninstallKey(IToolContextKey key)
    {
        // Blocks on the uninstall task, and the indexer throws KeyNotFoundException if the key was
        // removed in the meantime.
        return ToolContextDictionary[key].Uninstall().Result;
    }
}
