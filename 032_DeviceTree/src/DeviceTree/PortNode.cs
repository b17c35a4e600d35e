/*
 * Wraps the tree pruned by DeviceNode.ToPortNode and renders it as indented text or HTML. A node
 * whose LocationInfo starts with the StringTable port prefix prints its full, unfiltered device
 * subtree through DeviceNode's simple renderers. Other nodes print one line and recurse into their
 * kept Children, ordered by LocationInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Resources;

namespace DeviceTree
{
    public class PortNode
    {
        /// <summary>
        /// Set by ToPortNode, which always supplies a non-null Children list; an instance from the
        /// parameterless constructor has both fields null.
        /// </summary>
        public DeviceNode DeviceNode;
        public IEnumerable<PortNode> Children;

        private const string htmlTab = "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
        private const string stringTab = "...|...";

        public PortNode()
        {
        }

        public override string ToString()
        {
            return ToString(StringTable.Text175());
        }

        /// <summary>
        /// Mirrors DisplayNode.ToString, with the LocationInfo prefix test in place of the Class
        /// test.
        /// </summary>
        public string ToString(string indent)
        {
            var sb = new System.Text.StringBuilder();
            if (DeviceNode.LocationInfo.StartsWith(StringTable.Text177(), System.StringComparison.InvariantCultureIgnoreCase))
            {
                sb.Append(DeviceNode.ToStringSimple(indent));
                return sb.ToString();
            }

            sb.AppendLine($"{indent}{StringTable.Text179()}{DeviceNode.ADDRESS}{StringTable.Text181()}{DeviceNode.Class}{StringTable.Text181()}{DeviceNode.EnumeratorName}{StringTable.Text182()}{DeviceNode.GetDeviceName()}");

            foreach (var child in Children
               .OrderBy(d => d.DeviceNode.LocationInfo))
            {
                sb.Append(child.ToString(indent + StringTable.Text175()));
            }

            return sb.ToString();
        }

        public string ToHtml()
        {
            return ToHtml(StringTable.Text185());
        }

        /// <summary>
        /// The HTML counterpart: matching nodes delegate to ToHtmlSimple, and other nodes write the
        /// device name plus a suffix before their children.
        /// </summary>
        public string ToHtml(string indent)
        {
            var sb = new System.Text.StringBuilder();
            if (DeviceNode.LocationInfo.StartsWith(StringTable.Text177(), System.StringComparison.InvariantCultureIgnoreCase))
            {
                sb.Append(DeviceNode.ToHtmlSimple(indent));
                return sb.ToString();
            }
            sb.AppendLine($"{indent}{DeviceNode.GetDeviceName()}{StringTable.Text190()}");

            foreach (var child in Children
               .OrderBy(d => d.DeviceNode.LocationInfo))
            {
                sb.Append(child.ToHtml(indent + StringTable.Text185()));
            }

            return sb.ToString();
        }
    }
}
