/*
 * Launcher settings: flags that choose which tests run, a raw test list string and its processed
 * list, a bridge URL, session ID, pipe name and allowed origin.
 */
using System;
using System.Collections.Generic;

namespace Interfaces
{
    public interface ILauncherSettings
    {
        bool FastSystemTests { get; set; }
        bool Fst { get; set; }
        bool List { get; set; }
        bool Show { get; set; }
        string TestList { get; set; }
        bool Xst { get; set; }

        List<string> ProcessedTestList();
        Uri BridgeUrl { get; set; }
        Guid Id { get; set; }
        bool TestsToRun { get; }
        bool ReadyToRun { get; set; }
        string Pipe { get; set; }
        bool LaunchedFromCustomProtocol { get; }
        string AllowedOrigin { get; set; }
    }
}
