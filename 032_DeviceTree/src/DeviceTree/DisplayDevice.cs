/*
 * Renders the tree of DisplayNode wrappers produced by DeviceNode.ToDisplayNode as indented text
 * or HTML. A node whose device Class equals either of two StringTable values hands off to
 * DeviceNode's simple renderer, which prints that device and all its descendants unfiltered. Any
 * other node prints one line and recurses into its pruned Children, sorted by LocationInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Resources;

namespace DeviceTree
{    public class DisplayNode
    {
        /// <summary>
        /// ToDisplayNode always sets both fields, with a non-null Children list. The parameterless
        /// constructor leaves them null, and the renderers would then throw.
        /// </summary>
        public DeviceNode DeviceNode;
        public IEnumerable<DisplayNode> Children;

        private const string htmlTab = "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
        private const string stringTab = "...|...";

        public DisplayNode()
        {
        }

        public override string ToString()
        {
            // Starts one text indent step in rather than at an empty indent.
            return ToString(StringTable.Text175());
        }

        public string ToString(string indent)
        {
            var sb = new System.Text.StringBuilder();
            if (DeviceNode.Class.Equals(StringTable.Text186(), System.StringComparison.InvariantCultureIgnoreCase)
                || DeviceNode.Class.Equals(StringTable.Text187(), System.StringComparison.InvariantCultureIgnoreCase))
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
        /// In HTML form, a matching device delegates to ToHtmlSimple. Otherwise only the device
        /// name and a StringTable suffix are written, followed by the children, each nested one
        /// Text185 step deeper.
        /// </summary>
        public string ToHtml(string indent)
        {
            var sb = new System.Text.StringBuilder();
            if (DeviceNode.Class.Equals(StringTable.Text186(), System.StringComparison.InvariantCultureIgnoreCase)
               || DeviceNode.Class.Equals(StringTable.Text187(), System.StringComparison.InvariantCultureIgnoreCase))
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
