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
        /// Duration defaults to TimeSpan.Zero. Only Tool can be replaced after construction.
        /// </summary>
        public ToolLoadContext(ITool tool, TimeSpan duration = default, bool repairMode = false)
        {
            Tool = tool;
            RepairMode = repairMode;
            Duration = duration;
        }

    }

}
