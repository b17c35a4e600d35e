/*
 * Runs a single tool as a dependency on a background task. It loads the tool through the tool
 * loader, stages every loaded context with a matching id, and executes while collecting all
 * reports. It unstages even if execution throws, then returns the discovered result of type T from
 * the first report that carries one, or null.
 */
using System.Reactive;

namespace ToolFrameworkPackage
{
    public static partial class Extensions
    {
        /// <summary>
        /// This has to be here as it uses ToolLoader.
        /// </summary>
        public static Task<T> ExecuteDependentAsync<T>(
            this IToolFramework toolFramework,
            ITool tool,
            TimeSpan maxDuration = default)
            where T : class =>
            Task
                .Run(async () =>
                {
                    await toolFramework
                        .ToolLoader
                        .Load([tool]);

                    // Stages each loaded context whose Id matches the tool, passing maxDuration
                    // through; with no match, nothing is staged before execution.
                    toolFramework
                        .ToolLoader
                        .ToolContextDictionary
                        .Keys
                        .Where(b => b.Id == tool.Id)
                        .ForEach(b => toolFramework.Stage(b.Id, b.Instance, default, maxDuration));

                    var reports = new List<ITestResult>();

                    try
                    {
                        await foreach (var report in toolFramework.ExecuteAsync(maxDuration))
                        {
                            reports.Add(report);
                        }
                    }
                    finally
                    {
                        // Unstaging in finally keeps a failed run from leaving the tool staged.
                        toolFramework.UnStage();
                    }

                    return reports
                        .OfType<IDiscoveredResult<T>>()
                        .FirstOrDefault()
                        ?.DiscoveredResult;
                });
    }
}
