/*
 * Default tool group: display fields start empty, and repair mode and keys are recomputed from the
 * tool list on each read.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ToolFrameworkPackage
{
    public class ToolGroup : IToolGroup
    {
        public ToolGroup()
        {

        }

        public ToolGroupEnumerator GroupEnum { get; set; }

        public string LocalizedName { get; set; } = string.Empty;

        public bool IsView { get; set; } = false;

        /// <summary>
        /// A fresh Guid per instance, so two groups with equal fields still differ by Id.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();

        public List<IToolLoadContext> Tools { get; set; } = new List<IToolLoadContext>();

        public string Instructions { get; set; } = string.Empty;

        public ToolGroupCategory Category { get; set; }

        /// <summary>
        /// Used for serialization
        /// </summary>
        public bool ShouldSerializeTools() => false;

        /// <summary>
        /// All returns true for an empty list, so a group with no tools reports repair mode.
        /// </summary>
        public bool RepairMode => Tools.All(m => m.RepairMode);

        public List<ToolContextKey> Keys => Tools.SelectMany(m => m.Tool.Keys).ToList();
    }
}
