using ToolFrameworkPackage;
using System;


namespace ToolFrameworkPackage
{
    public class ToolLoadContext : IToolLoadContext
    {
        public ITool Tool { get; set; }

        public TimeSpan Duration { get; }
        public bool RepairMode { get; }

        /// <summary>
        /// The tool runs as a background task (monitors, long stress tests) beside the group's other tests.
        /// </summary>
        public bool RunAsBackgroundTask { get; }

        /// <summary>
        /// Duration defaults to TimeSpan.Zero. Only Tool can be replaced after construction.
        /// </summary>
        public ToolLoadContext(ITool tool, TimeSpan duration = default, bool repairMode = false, bool runAsBackgroundTask = false)
        {
            Tool = tool;
            RepairMode = repairMode;
            Duration = duration;
            RunAsBackgroundTask = runAsBackgroundTask;
        }

    }

}
