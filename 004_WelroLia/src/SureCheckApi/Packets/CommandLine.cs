/*
 * Captures the process name, its full path and the command-line arguments once, when the object is
 * constructed. Any argument that contains the process name followed by .exe is replaced with the
 * full process path.
 */
namespace SureCheckApi.Packets
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using ToolFrameworkPackage;

    public class CommandLine : ICommandLine
    {
        public string ProcessName { get; }

        public string ProcessFullPath { get; }

        /// <summary>
        /// Returns a new array on each call, so callers cannot change the stored list.
        /// </summary>
        public string[] Args => this.args.ToArray();

        private List<string> args = new List<string>();

        public CommandLine()
        {
            this.ProcessName = Process.GetCurrentProcess().ProcessName;
            this.ProcessFullPath = Environment.ProcessPath ?? "notepad.exe";

            foreach(string s in Environment.GetCommandLineArgs())
            {
                // The check is a case-insensitive substring test: with ProcessName "app", an
                // argument such as C:\Tools\App.EXE becomes ProcessFullPath.
                if(s.Contains(ProcessName + ".exe", StringComparison.InvariantCultureIgnoreCase))
                {
                    args.Add(ProcessFullPath);
                    continue;
                }

                args.Add(s);
            }
        }
    }
}
