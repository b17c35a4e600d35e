/*
 * Sends an event report in one of two ways. SendEvent passes a JSON string unchanged to the CDX
 * connector and returns its reply text. SendEventWithoutFusion writes the message directly to the
 * Windows event log through the advapi32 RegisterEventSourceW and ReportEventW functions, without
 * going through the connector.
 */
using App.Resources;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using System.Runtime.InteropServices;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    public class EventLogger
    {
        /// <summary>
        /// Writes the given message to the Windows event log
        /// </summary>
        /// <param name="message">The message to report</param>
        private static bool StdoutEventSent(string message = "")
        {
            IntPtr hEventlog = RegisterEventSource(string.Empty, StringTable.LocalText075());
            // Reports with category 4 and event ID 0x86, passing the message as the only string,
            // and returns ReportEvent's success flag to the caller.
            bool oResult = ReportEvent(hEventlog,
                        0, // type
                        4, // category
                       0x86, // ID
                        0,
                        1,
                        0, // SID
                         new[] { message },
                         string.Empty);
            return oResult;
        }
        /// <summary>
        /// Returns the connector's reply text unchanged, and any exception from the connection
        /// reaches the caller.
        /// </summary>
        public static async Task<string> SendEvent(string data)
        {
            return await ExecuteEventReport(data);
        }

        public static bool SendEventWithoutFusion(string message = "")
        {
            return StdoutEventSent(message);
        }

        /// <summary>
        /// Bound to the wide-character entry points with CharSet.Unicode, so strings are marshalled
        /// as UTF-16. SetLastError lets Marshal.GetLastWin32Error read the cause of a failure.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegisterEventSourceW", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern IntPtr RegisterEventSource(string lpUNCServerName, string lpSourceName);

        [DllImport("advapi32.dll", EntryPoint = "ReportEventW", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool ReportEvent(
             IntPtr hEventLog,
             ushort wType,
             ushort wCategory,
             uint dwEventID,
             ushort wNumStrings,
             ushort dwDataSize,
             uint lpUserSid,

             string[] lpStrings,
             string lpRawData);


        private static async Task<string> ExecuteEventReport(string jsonInputData)
        {
            return await ConnectorHelper.CDXConnection(jsonInputData);
        }

    }
}
