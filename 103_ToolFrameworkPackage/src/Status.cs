/*
 * Holds a snapshot of tool execution progress: per-tool statuses, remaining time, percent
 * complete, executing and cancelling flags, and unstaged ids.
 */
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage {
    public class Status {
        public Status() {
            RemainingTime       = 0;
            PercentComplete     = 0;
            Statuses            = new List<ToolStatus>();
            Unstaged            = new List<Guid>();
            // Local-time ticks are captured once at construction, and the private setter keeps the
            // stamp fixed afterwards.
            Timestamp           = DateTime.Now.Ticks;
        }

        public bool Executing { get; set; }

        public List<ToolStatus> Statuses { get; }

        public int RemainingTime { get; set; }

        public int PercentComplete { get; set; }

        public bool Cancelling { get; set; }

        public long Timestamp { get; private set; }

        public List<Guid> Unstaged { get; }
    }
}
