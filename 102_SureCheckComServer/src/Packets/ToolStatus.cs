/*
 * Copies a framework ToolStatus into lower-case properties. The instances go into a new list, so
 * adding to or removing from either list doesn't change the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace SureCheckComServer.Packets {
    public class ToolStatus {
        public Guid id { get; set; }

        public List<string> instances { get; set; } = new List<string>();

        public string name { get; set; }

        public ToolFrameworkPackage.State state { get; set; }

        public ToolStatus(ToolFrameworkPackage.ToolStatus tool) {
            this.id = tool.Id;
            this.instances = tool.Instances.ToList();
            this.name = tool.Name;
            this.state = tool.State;
        }
    }
}
