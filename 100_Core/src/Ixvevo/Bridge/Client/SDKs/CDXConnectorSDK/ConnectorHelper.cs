/*
 * Wraps one shared RPC client that sends a JSON request to a named endpoint and returns a result
 * string instead of letting failures escape. The static constructor looks up the client.
 * OpenRPCConnection opens it once and records success in hasRpcConnection. CDXConnection opens the
 * connection on demand and runs the remote command. When there is no reply message, no connection,
 * or an exception, it builds a fallback string with FormatResult from StringDecoder pieces.
 * CloseRPCConnection clears the flag, so the next request reopens the connection.
 */
using System;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.Utils;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Logging;
using System.Diagnostics.Tracing;
using Core;
using EncodedResources;

namespace Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK
{
    public static class ConnectorHelper
    {
        private const string ConnServiceName = "CDXService";
        private const string RpcClientEndPointName = "IxtaRixRpcEndpoint";

        /// <summary>
        /// Can be null if the endpoint lookup returns nothing. OpenRPCConnection and CDXConnection
        /// check for that before use.
        /// </summary>
        private static RpcClient client;
        private static Ixvevo.Bridge.Client.Error.RpcErrorHelper errorHelper = new RpcErrorHelper(ErrorCodes.ErrorMessages);
        private static DiagnosticsEventSource logger = DiagnosticsEventSource.Log;
        private static Ixvevo.Bridge.Client.Utils.UtilHelper utilHelper = new UtilHelper(logger, ErrorCodes.ErrorMessages);

        /// <summary>
        /// Set only when OpenConnection returns 0. CDXConnection reads it to choose between the
        /// command and the not-connected fallback.
        /// </summary>
        private static bool hasRpcConnection = false;

        static ConnectorHelper()
        {
            ConnectorHelper.client = RpcClient.GetClientForEndpoint(ConnectorHelper.RpcClientEndPointName);
        }

        /// <summary>
        /// Open RPC Connection to CDX service
        /// </summary>
        public static void OpenRPCConnection()
        {
            string strMethodName = nameof(OpenRPCConnection);
            // Skips the open when already connected or when there is no client. A non-zero return
            // from OpenConnection leaves the flag false.
            if (!hasRpcConnection && client != null)
            {
                try
                {
                    if (0 == client.OpenConnection())
                    {
                        hasRpcConnection = true;
                    }
                }
                catch (Exception ex)
                {
                    // The wrapped exception reaches CDXConnection's outer catch, which turns it
                    // into the GetString30 fallback.
                    throw utilHelper.GenerateException(strMethodName, ex.Message, ex, 0, EventLevel.Warning);
                }
            }
        }

        /// <summary>
        /// Close RPC Connection to CDX service
        /// </summary>
        public static void CloseRPCConnection()
        {
            client.CloseConnection();
            hasRpcConnection = false;

        }
        /// <summary>
        /// Ixvevo PC Hardware Diagnotic SDK call to CDX service
        /// </summary>
        /// <param name="cdxInputJsonData">SDK input body Json</param>
        /// <returns>SDK output message Json</returns>
        public static async Task<string> CDXConnection(string cdxInputJsonData)
        {
            // Same request with no progress reporting.
            return await CDXConnection(cdxInputJsonData, null);
        }
        /// <summary>
        /// Ixvevo PC Hardware Diagnotic SDK call to CDX service
        /// </summary>
        /// <param name="cdxInputJsonData">SDK input body Json</param>
        /// <param name="progressCallback">Parameter is optional and is a callback to report the test progress</param>
        /// <returns>SDK output message Json</returns>
        public static async Task<string> CDXConnection(string cdxInputJsonData, RpcProgressCallback progressCallback)
        {
            string taskIDStr = StringDecoder.GetString20();
            string taskName = StringDecoder.GetString21();
            string taskVersion = StringDecoder.GetString22();
            // Starts at -1, so every fallback built before a reply arrives reports status "-1".
            int statusAll = -1;
            string resutlInfo = "";
            try
            {
                ConnectorHelper.OpenRPCConnection();
                try
                {
                    if ((hasRpcConnection) && (client != null))
                    {
                        RpcClientResult res = await client.ExecuteCommandAsync(Constants.CDXEndPointFunction, 1, cdxInputJsonData, progressCallback);
                        resutlInfo = res.Message;
                        statusAll = res.Status;

                        // A reply without a message still reports its real status. For example,
                        // res.Status of 0 yields status "0" with the STR_MISSING result text.
                        if (resutlInfo == null)
                        {
                            resutlInfo = FormatResult(taskIDStr, taskName, taskVersion, statusAll.ToString(), Constants.STR_MISSING, StringDecoder.GetString26());
                        }
                    }
                    else // Rpc Connection not exist, give notice
                    {
                        resutlInfo = FormatResult(taskIDStr, taskName, taskVersion, statusAll.ToString(), Constants.STR_INVOKE, StringDecoder.GetString26());
                    }
                }
                catch (Exception ex)
                {
                    // Covers failures after the open step, such as an exception from
                    // ExecuteCommandAsync. The exception message is embedded between GetString28
                    // and GetString29, followed by the status.
                    resutlInfo = FormatResult(taskIDStr, taskName, taskVersion, statusAll.ToString(), StringDecoder.GetString28() + ex.Message + StringDecoder.GetString29() + statusAll.ToString(), StringDecoder.GetString26());
                }
            }
            catch (Exception)
            {
                resutlInfo = FormatResult(taskIDStr, taskName, taskVersion, statusAll.ToString(), StringDecoder.GetString30(), StringDecoder.GetString26());
            }
            if (resutlInfo == null)
            {
                resutlInfo = FormatResult(taskIDStr, taskName, taskVersion, statusAll.ToString(), Constants.ADMIN_AUTHORITY, StringDecoder.GetString26());
            }

            return resutlInfo;
        }

        /// <summary>
        /// Joins fixed pieces and the arguments in a fixed order: task ID, name, version, status
        /// and result, each followed by the GetString4 separator, then extra between GetString10
        /// and GetString11, closed by GetString12. Null arguments contribute nothing, because
        /// string concatenation treats null as empty.
        /// </summary>
        private static string FormatResult(string taskId, string taskName, string taskVersion, string status, string result, string extra)
        {
            return StringDecoder.GetString2() + StringDecoder.GetString3() + taskId + StringDecoder.GetString4()
                + StringDecoder.GetString5() + taskName + StringDecoder.GetString4()
                + StringDecoder.GetString6() + taskVersion + StringDecoder.GetString4()
                + StringDecoder.GetString7() + status + StringDecoder.GetString4()
                + StringDecoder.GetString8() + result + StringDecoder.GetString4()
                + StringDecoder.GetString9()
                + StringDecoder.GetString10() + extra + StringDecoder.GetString11()
                + StringDecoder.GetString12();
        }
    }
}
