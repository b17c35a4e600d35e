using System;
using System.Reflection;
using HPWPD.Utils;
using IXVEVO.OCF.StateData;
using IXVEVO.SupportAssistant.Engine.Utils;
using IXVEVO.SupportFramework.Common.Utilities;
using Microsoft.Win32;

namespace HPWPD
{
    /// <summary>
    /// Entry point of the web products detection. Started through its link protocol it lists the
    /// devices (JSON, on standard output) and reports its progress as state data; "/Register" and
    /// "/Unregister" as the second argument add or remove the link protocol.
    /// </summary>
    class Program
    {
        private const int DetectionActionId = 1;

        static int Main(string[] args)
        {
            DebugLog.Init("HPWPD", false, false);

            if (!CommandLineParser.ParseCommandLine(args))
            {
                Console.WriteLine("Usage: HPWPD.exe -launch \"" + CommandLineParser.AppProtocolPrefix.ToLower()
                    + "://sessionid=...&source=...&context=...&cc=...&lc=...\" | HPWPD.exe -setup /Register | HPWPD.exe -setup /Unregister");
                return 1;
            }

            if (CommandLineParser.Register || CommandLineParser.Unregister)
            {
                return RegisterProtocol(CommandLineParser.Register) ? 0 : 1;
            }

            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            var stateData = new StateDataHandler(CommandLineParser.SessionId, true, false, CommandLineParser.Source,
                CommandLineParser.CC, CommandLineParser.LC, version, CommandLineParser.Context);
            stateData.AddAction(DetectionActionId, "DeviceDetection", StateData_ActionType.Default);
            stateData.PostInitialStateData();

            var detection = new DeviceDetection();
            if (CommandLineParser.Refresh)
            {
                detection.StartDeviceDetection(CommandLineParser.Timeout).Wait();
            }
            stateData.PostUpdateActionStatus(DetectionActionId, StateData_ActionStatus.Completed, null, 100, 90);

            Console.WriteLine(detection.GetDevicesList(new AvailableDiagsUtil()));

            stateData.PostCondensedActionResults(DetectionActionId, StateData_StatusResult.Success, null, 100);
            stateData.PostOverallStatusResult(StateData_StatusResult.Success, null, 100);
            return 0;
        }

        /// <summary>Adds (or removes) the link protocol for the current user.</summary>
        private static bool RegisterProtocol(bool register)
        {
            string protocolKey = @"Software\Classes\" + CommandLineParser.AppProtocolPrefix.ToLower();
            try
            {
                if (!register)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(protocolKey, false);
                    return true;
                }
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(protocolKey))
                {
                    key.SetValue(string.Empty, "URL:" + CommandLineParser.AppProtocolPrefix + " Protocol");
                    key.SetValue("URL Protocol", string.Empty);
                    using (RegistryKey command = key.CreateSubKey(@"shell\open\command"))
                    {
                        command.SetValue(string.Empty, "\"" + Assembly.GetExecutingAssembly().Location + "\" -launch \"%1\"");
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Program - RegisterProtocol() - Exception: " + ex.Message);
                return false;
            }
        }
    }
}
