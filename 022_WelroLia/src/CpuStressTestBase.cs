/*
 * Provides a shared base for wrappers that run an external CPU stress tool, with derived classes
 * supplying the tool's Id and default command line. Result metadata reports whether the framework
 * cancelled or was cancelling the test, plus the captured process output. Processor sockets and
 * their core counts are read through WMI into a map of per-socket core lists. The tool runs at
 * Idle priority, is not sent Ctrl+C, and gets one more minute of watchdog time before install.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;

namespace WelroLia
{
    public abstract class CpuStressTestBase : CdmToolWrapperBase
    {
        /// <summary>
        /// Keyed by WMI DeviceId; a socket "CPU1" with two cores maps to "1:0,1:1".
        /// </summary>
        protected Dictionary<string, string> _cpus = new Dictionary<string, string>();

        public override abstract Guid Id { get; }
        public override abstract string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null);

        protected override IResultMetaData ResultMetaData
        {
            get
            {
                // A fresh object is built on every read, and the setter discards assignments.
                return new CpuStressResultMetaData
                {
                    FrameworkCancelledTest = FrameworkContext.Cancelled || FrameworkContext.Cancelling,
                    ProcessToolOutput = processExecutionResult?.Output
                };
            }
            set
            {
                // do nothing
            }
        }

        protected bool PopulateCpus()
        {
            try
            {
                foreach (var cpu in Win32_Processor.Get())
                {
                    List<string> listprocs = new List<string>();

                    // Takes the first run of digits in DeviceId, or an empty string if there is
                    // none.
                    string cpuindex = Regex.Match(cpu.DeviceId, @"\d+").Value;

                    Enumerable.Range(0, (int)cpu.NumberOfCores).ToList()
                        .ForEach(core =>
                        {
                            listprocs.Add($"{cpuindex}:{core}");
                        });

                    _cpus[cpu.DeviceId] = string.Join(",", listprocs);
                }

                // Any exception returns false, but entries added before the failure stay in _cpus,
                // since the map is never cleared.
                return _cpus.Count > 0;
            }
            catch
            {
                return false;
            }
        }

        public override bool ExPreInstall()
        {
            // Adds on every call, so repeated calls keep extending the timer.
            DefaultWatchdogTimerIncrement += TimeSpan.FromMinutes(1);
            return true;
        }

        public override List<string> Instances
        {
            get
            {
                List<string> list = new List<string>();
                // Counts logical processors and always uses prefix "0", so 8 logical processors
                // give "0:0" through "0:7".
                for (int i = 0; i < Environment.ProcessorCount; i++)
                {
                    list.Add("0:" + i);
                }

                return list;
            }
        }

        public override bool AcceptsCtrlC => false;

        public override ProcessPriorityClass PriorityLevel => ProcessPriorityClass.Idle;
    }

    class Win32_Processor : WmiBase
    {
        public string DeviceId
        {
            get
            {
                return GetPropertyValue<string>("DeviceId");
            }
        }

        public uint NumberOfCores
        {
            get
            {
                return GetPropertyValue<uint>("numberofcores");
            }
        }

        public static List<Win32_Processor> Get()
        {
            // Returns one wrapper per Win32_Processor instance in the CIMV2 namespace.
            return Get<Win32_Processor>(@"\ROOT\CIMV2", "win32_processor");
        }
    }
}
