using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Solutions;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using IXVEVO.Vision.HW.Devices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics
{
    /// <summary>
    /// BaseDiagnostic class contains the protocols and model of a diagnostic. 
    /// It also provides some standare interfaces for common execution and logging.
    /// This base class is used for every Vision API diagnostic.
    /// This class implements IDiagnostic.
    /// </summary>
    public abstract class BaseDiagnostic : IDiagnostic
    {
        /// <summary>
        /// Diagnostic Name. IDiagnostic  implementation.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Diagnostic Description IDiagnostic  implementation 
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Diagnostic Identifier IDiagnostic  implementation.
        /// </summary>
        public virtual int DiagnosticId { get; } = -1;

        /// <summary>
        /// Minimum Fusion Agent version that is supported
        /// </summary>
        public virtual Version MinimumFusionVersion { get; set; } = new Version(StringTable.LocalText604());

        /// <summary>
        /// This is the indicator for the respective client that this Diagnostic has been 
        /// requested to be cancelled from.
        /// </summary>
        public virtual bool CancellationPending { get; set; }


        /// <summary>
        /// a variable to indicate this's debug flag
        /// </summary>
        protected bool isDebug = false;

        /// <summary>
        /// Creates the Start Info object 
        /// </summary>
        /// <param name="logComponentName">Component name</param>
        public BaseDiagnostic(string logComponentName = "BaseDiagnostic")
        {
            // The log location is chosen in priority order: the packaged app data folder, then a
            // path from the config file, then a debug path used only for TPA execution. If none
            // applies, the logger keeps its current file.
            if (UwpDectionHelper.IsRunningAsUwp() == true)
            {
                CDXCmnData.GetInstance().LogOut.SetLogFileName(UwpDectionHelper.GetUWPLocalAppDataFilePath() + StringTable.LocalText396());
            }
            else if (File.Exists(StringTable.LocalText605()))
            {
                var configXml = new XmlDocument();
                configXml.Load(StringTable.LocalText605());

                //Default log path defined by the top level Bridge solution
                if (configXml.SelectSingleNode(StringTable.LocalText398()) != null)
                {
                    string bridgeDebugLogPath = Environment.ExpandEnvironmentVariables(configXml.SelectSingleNode(StringTable.LocalText398()).InnerText);

                    if (Directory.Exists(bridgeDebugLogPath))
                    {
                        CDXCmnData.GetInstance().LogOut.SetLogFileName(Environment.ExpandEnvironmentVariables(bridgeDebugLogPath + StringTable.LocalText396()));
                    }
                    else
                    {
                        // CreateDirectory throws rather than returning a missing directory, so the
                        // fallback branch is reached only if Exists is false afterwards.
                        if (Directory.CreateDirectory(bridgeDebugLogPath).Exists)
                        {
                            CDXCmnData.GetInstance().LogOut.SetLogFileName(Environment.ExpandEnvironmentVariables(bridgeDebugLogPath + StringTable.LocalText396()));

                        }
                        else
                        {
                            CDXCmnData.GetInstance().LogOut.SetLogFileName(StringTable.LocalText400());

                        }
                    }

                }
            }         
            // Generic Method to determine if Fusion/Bridge Debug path exists, OR the DebugPath is set it will use that as a default path
            else
            {
                // isDebug is still false at this point, because field initializers run before the
                // constructor body.
                if (Utilities.UtilitiesHelper.IsTPAExecution(this.isDebug)) {
                    string fullLogDebugPath = Environment.ExpandEnvironmentVariables(StringTable.LocalText401()) + StringTable.LocalText402();
                    if (Directory.Exists(fullLogDebugPath))
                    {
                        CDXCmnData.GetInstance().LogOut.SetLogFileName(Environment.ExpandEnvironmentVariables(fullLogDebugPath + StringTable.LocalText396()));


                    }
                    else
                    {
                        //Check for failure to create directory path, point to Common Bridge Logs path
                        if (Directory.CreateDirectory(fullLogDebugPath).Exists)
                        {
                            CDXCmnData.GetInstance().LogOut.SetLogFileName(Environment.ExpandEnvironmentVariables(fullLogDebugPath + StringTable.LocalText396()));
                        }
                        else
                        {
                            CDXCmnData.GetInstance().LogOut.SetLogFileName(StringTable.LocalText400());
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Get Log file
        /// </summary>
        /// <returns>log file address </returns>
        public string GetLogFileName() {
            return CDXCmnData.GetInstance().LogOut.GetLogFileName();
        }

        /// <summary>
        /// Get system severity level
        /// </summary>
        /// <returns>system severity level</returns>
        public int SystemSeverityLevel()
        {
            return (int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel();
        }

        /// <summary>
        /// Set log file name
        /// </summary>
        /// <param name="inComing">new log file name</param>
        public void SetLogFileName(string inComing)
        {
            CDXCmnData.GetInstance().LogOut.SetLogFileName(inComing);
        }

        /// <summary>
        /// Set log severity
        /// </summary>
        /// <param name="inComing">new log severity</param>
        public void SetLogSeverity(int inComing)
        {
            CDXCmnData.GetInstance().LogOut.SetLogSeverity(inComing);
        }

        /// <summary>
        /// Get Diagnostic List IDiagnostic implementation
        /// </summary>
        /// <returns></returns>
        public Task<string> GetDiagnosticListAsync()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Run Diagnostic IDiagnostic Implementation
        /// </summary>
        /// <returns>Diagnostic result</returns>
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync()
        {
            // The device item is created fresh here and is not tied to any real hardware.
            IDeviceItem deviceItem = new DeviceItem();
            // The work runs on the thread pool and always yields one response with a list of zero
            // or one solution.
            BaseDiagnosticResult baseDiagnosticResult = await Task.Run(() =>
            {
                Dictionary<TaskResponse, List<ISolution>> dictionary = new Dictionary<TaskResponse, List<ISolution>>();
                TaskResponse taskResponse;
                ISolution? solution;
                List<ISolution> value = new List<ISolution>();
                CreateTaskResponse(out taskResponse, out solution);
                if (solution != null)
                {
                    value.Add(solution);
                }
                dictionary.Add(taskResponse, value);
                return new BaseDiagnosticResult(dictionary, deviceItem);

            });

            return baseDiagnosticResult;
        }

        /// <summary>
        /// Run Diagnostic IDiagnostic Implementation with device param, this method needs to be overridden by extended diagnostic classes.
        /// </summary>
        /// <returns>Diagnostic result</returns>
        public virtual Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Run Diagnostic with device, progress reporting and instance, this method needs to be overridden by extended diagnostic classes.
        /// </summary>
        /// <returns>Diagnostic result</returns>
        public virtual Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int>? progress = null, string instance = "")
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The response uses an execution code of -1 and an undefined solution type; the returned
        /// string is always empty.
        /// </summary>
        private string CreateTaskResponse(out TaskResponse taskResponse, out ISolution? solution)
        {
            solution = null;
            DateTime startTime = DateTime.UtcNow;
            int exectionCode = -1;
            taskResponse = new TaskResponse(StringTable.LocalText606(), StringTable.LocalText607(), StringTable.LocalText608(), startTime, DateTime.UtcNow, Guid.NewGuid(), string.Empty, 0,
                                                         exectionCode, SolutionType.Undefined, string.Empty, 0, string.Empty);
            return string.Empty;

        }
    }
}
