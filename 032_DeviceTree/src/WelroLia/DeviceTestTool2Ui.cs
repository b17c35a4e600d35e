/*
 * Event payload carrying a description, the discovered monitors and the device tree text. ToString
 * writes one line per monitor, followed by a labelled device tree line. A second, internal event
 * argument type carries only a description.
 */
using System;
using System.Collections.Generic;
using System.Text;
using App.Resources;

namespace WelroLia
{
    public class DeviceTestTool2Ui : EventArgs
    {
        public string Description { get; set; }

        public IList<DisplayTargetWithMonitor> Monitors { get; set; }
        public string DeviceTree { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            // Monitors must be assigned before ToString is called; a null list throws.
            foreach (var monitor in this.Monitors)
            {
                sb.AppendLine(monitor.ToString());
            }

            sb.AppendLine(StringTable.Text173() + this.DeviceTree);

            return sb.ToString();
        }
    }
}

namespace Pairs
{
    internal class DescriptionEventArgs : EventArgs
    {
        public string Description { get; set; }
    }
}
