/*
 * One tool's id, name, instances and state; GetStatus adds the ids of staged ones to Unstaged.
 */
using System;
using System.Collections.Generic;

namespace ToolFrameworkPackage
{
    public class ToolStatus
    {
        public Guid Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public IEnumerable<string> Instances { get; set; } = new List<string>();

        public State State { get; set; }
    }
}
