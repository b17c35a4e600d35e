/*
 * Client-side wrappers that send diagnostic requests over RPC to one named service and turn the
 * JSON replies into typed response objects. A static constructor builds one shared RpcClient for a
 * fixed endpoint. Each async operation validates its request, opens the connection, serializes the
 * request with Json.NET, sends it with its own numeric command code, and reads fields from the
 * reply's Message with JObject lookups. Every operation catches its own exceptions and reports
 * them in CommandResponse, so callers detect failure from ResultCode and ResultMessage rather than
 * from thrown exceptions.
 */
using System;
using System.Diagnostics.Tracing;
using System.Threading.Tasks;
using Diagnostics.Common;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Client.Utils;
using Ixvevo.Bridge.Constants;
using Ixvevo.Bridge.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using y;

namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    /// <summary>
    /// Helper Class that Manage Client API Calls to RPC Service.
    /// </summary>
    public static class NetworkHelper
    {
        /// <summary>
        /// Every operation passes this same service name to ExecuteCommandAsync; only the command
        /// code and the payload change between operations.
        /// </summary>
        const string ConnServiceName = "NDFService";
        /// <summary>
        /// Used once, in the static constructor, to obtain the shared client.
        /// </summary>
        const string RpcClientEndPointName = "IxtaRixRpcEndpoint";

        /// <summary>
        /// One client shared by all operations and all callers; the methods below hold no locks
        /// around it.
        /// </summary>
        private static RpcClient client;
        private static RpcErrorHelper errorHelper;
        private static DiagnosticsEventSource logger;
        private static Ixvevo.Bridge.Client.Utils.UtilHelper utilHelper;
        /// <summary>
        /// Only OpenRPCConnection reads or sets this flag. The async operations call
        /// client.OpenConnection themselves whatever its value, and CloseRPCConnection does not
        /// clear it.
        /// </summary>
        private static bool hasRpcConnection;

        /// <summary>
        /// Runs once, before the first use of any member. Reading ErrorCodes.ErrorMessages here
        /// forces ErrorCodes to initialize first. If anything here throws, the runtime reports a
        /// TypeInitializationException on this and every later use of NetworkHelper.
        /// </summary>
        static NetworkHelper()
        {
            errorHelper = new RpcErrorHelper(ErrorCodes.ErrorMessages);
            logger = DiagnosticsEventSource.Log;
            utilHelper = new UtilHelper(logger, ErrorCodes.ErrorMessages);

            hasRpcConnection = false;
            // Created last, after the helpers; the flag starts false, so the first
            // OpenRPCConnection call always tries to connect.
            client = RpcClient.GetClientForEndpoint(RpcClientEndPointName);
        }

        // Open RPC Connection
        public static void OpenRPCConnection()
        {
            // Passed to GenerateException so that a wrapped failure names this action.
            string uiopAction = NetworkClientConstants.UiopAction;
            // Does nothing when already connected or when no client was obtained, so repeated
            // calls are cheap.
            if (!hasRpcConnection && client != null)
            {
                try
                {
                    // Only a return of 0 counts as connected. Any other value leaves the flag
                    // false without throwing, so the next call tries again.
                    if (client.OpenConnection() == 0)
                    {
                        hasRpcConnection = true;
                    }
                }
                catch (Exception e)
                {
                    // Unlike the async operations, this method lets failures escape. It throws
                    // whatever UtilHelper builds from the original exception, with code 0 at
                    // Warning level.
                    throw utilHelper.GenerateException(uiopAction, e.Message, e, 0, EventLevel.Warning);
                }
            }
        }

        /// <summary>
        /// Close the connection between Client and Service 
        /// </summary>
        public static void CloseRPCConnection() => client.CloseConnection();

        /// <summary>
        /// A. Diagnose Incident (New/Repeat)
        /// 1. Parameters: DiagnoseIncidentRequest
        /// 2. Execute Command for Diagnose Incident Operation
        /// 3. Collect Result Status
        /// 4. Create DiagnoseIncidentResponse and send back to Client.
        /// </summary>
        /// <param name="diagnoseIncidentRequest"> Incident type and additional information.</param>
        /// <returns> DiagnoseIncidentResponse which contains Command execution status and Root causes number. </returns>
        public static async Task<DiagnoseIncidentResponse> DiagnoseIncidentAsync(
            DiagnoseIncidentRequest diagnoseIncidentRequest)
        {
            // Created before the try, so the catch always has an object to fill in, and the method
            // returns a response instead of throwing.
            var diagnoseIncidentResponse = new DiagnoseIncidentResponse();
            // -1 stays in ResultCode for any failure before the reply arrives, such as validation
            // or connection errors. Once the reply arrives, it holds the server's status, even if
            // reading the reply fails afterwards.
            var resultCode = -1;

            try
            {
                // Checked before the range test, so a request failing both checks reports the
                // missing-input message. A null request object fails here with a
                // NullReferenceException, and the catch turns it into ResultMessage.
                if (diagnoseIncidentRequest.additionalInfo == null)
                {
                    throw new ArgumentException(NetworkClientConstants.ProblemTestInputErrMsg);
                }

                // Validate incidentType Range
                if (diagnoseIncidentRequest.incidentType < (int) RequestType.ProblemTest ||
                    diagnoseIncidentRequest.incidentType > (int) RequestType.SimpleCase)
                {
                    // Both bounds are inclusive: ProblemTest and SimpleCase are accepted, and
                    // anything outside them is rejected.
                    throw new ArgumentException(NetworkClientConstants.ProblemTestIncidentTypeErrMsg);
                }

                // The whole request object is serialized, so its field names become the JSON keys
                // the service receives.
                var serializedString = JsonConvert.SerializeObject(diagnoseIncidentRequest);
                RpcClientResult resultStatusWithMsg;
                // Command code for this operation. The others below use 4, 8, 16 and 32, each a
                // different single bit.
                var requestComputerState = 2;
                // Call RPC API
                if (client.OpenConnection() == 0)
                {
                    // The status is copied before the message is parsed, so a parse failure later
                    // still reports the server's status code.
                    resultStatusWithMsg = await client
                        .ExecuteCommandAsync(ConnServiceName, (uint) requestComputerState, serializedString);
                    resultCode = resultStatusWithMsg.Status;
                }
                else
                {
                    // Reported through the catch with ResultCode still -1.
                    throw new Exception(NetworkClientConstants.RpcClientProxyGenerationError);
                }

                // Deserialize the result message
                var messageFromServer =
                    (JObject) JsonConvert.DeserializeObject(resultStatusWithMsg.Message);

                // Success is judged against the raw RpcErrorCode.HpHsaSuccess value, not the
                // masked ErrorCodes.HpHsaSuccess. Any other status gives the generic Failure text,
                // while ResultCode keeps the exact status.
                diagnoseIncidentResponse.CommandResponse = new CommandResponse
                {
                    ResultCode = resultCode,
                    ResultMessage = (resultCode == (int) RpcErrorCode.HpHsaSuccess)
                        ? ApiInterfaceStrings.Success
                        : ApiInterfaceStrings.Failure
                };

                // A missing key yields a null token, and ToString on it throws. Non-numeric text
                // makes int.Parse throw. Either way, the catch replaces the Success/Failure
                // response with the server's status and the exception text.
                diagnoseIncidentResponse.RootCauseCount = int.Parse(
                    messageFromServer[NetworkClientConstants.RootCauseCount].ToString());
            }
            catch (Exception e)
            {
                diagnoseIncidentResponse.CommandResponse = new CommandResponse
                {
                    ResultCode = resultCode,
                    ResultMessage = e.Message
                };
            }

            // The connection is left open here. Of the operations in this class, only
            // GetRootCauseInfoAsync and CloseAndCleanupIncidentAsync close it.
            return diagnoseIncidentResponse;
        }

        /// <summary>
        /// B. Get Root-Cause Information
        /// 1. Parameters: RootCauseInfo and RootCauseId
        /// 2. Execute Command for Get RootCause Info Operation
        /// 3. Collect Result Status
        /// 4. Create RootCauseInfoGetResponse and send back to Client.
        /// </summary>
        /// <param name="rootCauseInfoGetRequest"> RootCauseIndex which is used to get rootcause details. </param>
        /// <returns>RootCauseInfoGetResponse which contains base command response and active Classname of the Issue
        /// reported, repair count that are applicable for the particular RootClasseId</returns>
        public static async Task<RootCauseInfoGetResponse> GetRootCauseInfoAsync(
            RootCauseInfoGetRequest rootCauseInfoGetRequest)
        {
            // As in the other operations, every failure inside the try is returned through this
            // object rather than thrown.
            var getRootCauseResponse = new RootCauseInfoGetResponse();
            var resultCode = -1;

            try
            {
                // Zero is accepted; only negative ids are rejected before anything is sent.
                if (rootCauseInfoGetRequest.rootCauseId < 0)
                {
                    throw new ArgumentException(NetworkClientConstants.RootCauseIdErrorMessage);
                }

                // Convert to Serialized string 
                var serializedString = JsonConvert.SerializeObject(rootCauseInfoGetRequest);
                RpcClientResult resultStatusWithMsg;
                // Command code for the root-cause query.
                var requestComputerState = 4;
                // Call RPC API
                if (client.OpenConnection() == 0)
                {
                    resultStatusWithMsg = await client
                        .ExecuteCommandAsync(ConnServiceName, (uint) requestComputerState, serializedString);
                    resultCode = resultStatusWithMsg.Status;
                }
                else
                {
                    throw new Exception(NetworkClientConstants.RpcClientProxyGenerationError);
                }

                // Deserialize the result message
                var messageFromServer = (JObject) JsonConvert.DeserializeObject(resultStatusWithMsg.Message);

                // Set before ClassName and RepairCount are read, and overwritten by the catch if
                // either read throws.
                getRootCauseResponse.CommandResponse = new CommandResponse
                {
                    ResultCode = resultCode,
                    ResultMessage = (resultCode == (int) RpcErrorCode.HpHsaSuccess)
                        ? ApiInterfaceStrings.Success
                        : ApiInterfaceStrings.Failure
                };

                // Root Cause Specific Output
                getRootCauseResponse.ClassName =
                    messageFromServer[NetworkClientConstants.PwszClassName].ToString();

                // RepairCount is parsed from the token's text, so a JSON number and a numeric
                // string both work.
                getRootCauseResponse.RepairCount = int.Parse(
                    messageFromServer[NetworkClientConstants.RepairCount].ToString());
            }
            catch (Exception e)
            {
                // Keeps the server's status when the reply arrived but could not be read, and -1
                // otherwise.
                getRootCauseResponse.CommandResponse = new CommandResponse
                {
                    ResultCode = resultCode,
                    ResultMessage = e.Message
                };
            }

            // Call Cleanup API
            client.CloseConnection();

            // The close above sits outside the try, so it runs after both success and caught
            // failures. An exception from CloseConnection itself is not caught and fails the
            // returned task.
            return getRootCauseResponse;
        }

        /// <summary>
        /// C. Get Repair Information
        /// 1. Parameters: RootCauseId, RepairId, RootCauseInfo & RepairInfo
        /// 2. Execute Command for Get Repair Information Operation.
        /// 3. Collect Result Status
        /// 4. Create RepairInfoGetResponse and send back to Client
        /// </summary>
        /// <param name="repairInfoGetRequest"> Repair Information (RootCauseId, RepairId)</param>
        /// <returns>RepairInfoGetResponse which contains Repair information based on RootCause and RepairID</returns>
        public static async Task<RepairInfoGetResponse> GetRepairInfoAsync(RepairInfoGetRequest repairInfoGetRequest)
        {
            // The response is returned even on failure, with RepairInfo and RepairRank left at
            // their defaults.
            var getRepairInfoResponse = new RepairInfoGetResponse();
            var resultCode = -1;

            try
            {
                // rootCauseId is checked first, so a request with both ids negative reports the
                // root-cause message.
                if (repairInfoGetRequest.rootCauseId < 0)
                {
                    throw new ArgumentException(NetworkClientConstants.RootCauseIdErrorMessage);
                }

                if (repairInfoGetRequest.repairId < 0)
                {
                    throw new ArgumentException(NetworkClientConstants.RepairIdErrorMessage);
                }

                RpcClientResult resultStatusWithMsg;
                // Command code for the repair-info query. The request is serialized only after the
                // connection opens, unlike the other operations.
                var requestComputerState = 8;
                // Call RPC API
                if (client.OpenConnection() == 0)
                {
                    // Convert to Serialized string 
                    var serializedString = JsonConvert.SerializeObject(repairInfoGetRequest);

                    // The server's status is stored before any of the nested reply is read.
                    resultStatusWithMsg = await client
                        .ExecuteCommandAsync(ConnServiceName, (uint) requestComputerState, serializedString);
                    resultCode = resultStatusWithMsg.Status;
                }
                else
                {
                    throw new Exception(NetworkClientConstants.RpcClientProxyGenerationError);
                }

                // Deserialize the result message
                var messageFromServer = (JObject) JsonConvert.DeserializeObject(resultStatusWithMsg.Message);

                // Built now, but attached to the response only after every field below has been
                // read. A partial reply therefore never shows the Success text.
                var commandResponse = new CommandResponse
                {
                    ResultCode = resultCode,
                    ResultMessage = (resultCode == (int) RpcErrorCode.HpHsaSuccess)
                        ? ApiInterfaceStrings.Success
                        : ApiInterfaceStrings.Failure
                };

                // Repairinfo JSON Object
                var repairInfo =
                    (JObject) messageFromServer[NetworkClientConstants
                        .RootCauseInfoExRepairInfoExRepairInfo];

                // Repair UIInfo JSON Object
                var repairUiInfo =
                    (JObject) repairInfo[NetworkClientConstants.RootCauseInfoExRepairInfoExRepairUiInfo];

                // Repair UIInfoUnion JSON Object
                var repairUiInfoUnion =
                    (JObject) repairUiInfo[
                        NetworkClientConstants.RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnion];

                // Shell command JSON Object
                var shellCommandInfo =
                    (JObject) repairUiInfoUnion[
                        NetworkClientConstants.RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExShellCommand];

                // Declared without new, so C# definite-assignment rules require every field to be
                // set before shellInfo is copied below. A field added to this type must also be
                // assigned here, or the code will not compile.
                ShellInfo shellInfo;
                // The reply is walked as repair, uiInfo, uiInfoUnion, ShellInfo. If a level is
                // missing, its indexer returns null and the next lookup throws. A token that is
                // not an object fails the JObject cast. Both cases land in the catch.
                shellInfo.Operation = (string) shellCommandInfo[StringTable.GetString28()];

                // A missing string field converts to null without error; missing integer fields,
                // such as ShowCmd below, throw instead.
                shellInfo.File = (string) shellCommandInfo[
                    NetworkClientConstants.RootCauseInfoExRepairInfoExRepairUiInfoUnionExShellCommandExPwszFile];

                shellInfo.Parameters = (string) shellCommandInfo[
                    NetworkClientConstants
                        .RootCauseInfoExRepairInfoExRepairUiInfoUnionExShellCommandExPwszParameters];

                shellInfo.Directory = (string) shellCommandInfo[
                    NetworkClientConstants
                        .RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExShellCommandExPwszDirectory];

                // The explicit int conversion throws on a missing or null token, so ShowCmd must
                // be present for the call to succeed.
                shellInfo.ShowCmd = (int) shellCommandInfo[
                    NetworkClientConstants
                        .RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExShellCommandExnShowCmd];

                // Same definite-assignment rule as shellInfo: all three strings and ShellInfo must
                // be set before the copy into uiInfo.
                UIInfoUnion uiInfoUnion;
                uiInfoUnion.pwzNull = (string) repairUiInfoUnion[
                    NetworkClientConstants.RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExPwzNull];

                uiInfoUnion.HelpUrl = (string) repairUiInfoUnion[
                    NetworkClientConstants.RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExPwzHelpUrl];

                uiInfoUnion.Dui = (string) repairUiInfoUnion[
                    NetworkClientConstants.RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExPwzDui];


                // Assigning copies the fully filled shellInfo into the union; changes made to
                // shellInfo after this line would not show in uiInfoUnion.
                uiInfoUnion.ShellInfo = shellInfo;

                // Type is read from uiInfo, one level above the union, and must be present, since
                // the int conversion throws on a missing token.
                UIInfo uiInfo;
                uiInfo.Type = (int) repairUiInfo[
                    NetworkClientConstants.RootCauseInfoExRepairInfoExRepairUiInfoExTypeField];

                uiInfo.UiInfoUnion = uiInfoUnion;

                // Every field, including UiInfo, is assigned below before the value is stored in
                // the response. Sid type, cost, flags, scope, risk and root-cause index all use
                // int conversions, so each must be present in the reply.
                RepairInfo repairinfoexReturn;
                repairinfoexReturn.Guid =
                    (string) repairInfo[NetworkClientConstants.RootCauseInfoExRepairInfoExRepairInfoExGuidField];

                repairinfoexReturn.ClassName = (string) repairInfo[
                    NetworkClientConstants.RootCauseInfoExRepairInfoExRepairInfoExPwszClassName];

                repairinfoexReturn.Description = (string) repairInfo[
                    NetworkClientConstants.RootCauseInfoExRepairInfoExRepairInfoExPwszDescriptionField];

                repairinfoexReturn.SidType = (int) repairInfo[
                    NetworkClientConstants.RootCauseInfoExRepairInfoExRepairInfoExPwszSidType];

                repairinfoexReturn.Cost = (int) repairInfo[
                    NetworkClientConstants.RootCauseInfoExRepairInfoExRepairInfoExPwszCostField];

                repairinfoexReturn.Flags = (int) repairInfo[
                    NetworkClientConstants.RootCauseInfoExRepairInfoExRepairInfoExPwszFlagsField];

                repairinfoexReturn.Scope = (int) repairInfo[
                    NetworkClientConstants.RootCauseInfoExRepairInfoExRepairInfoExPwszScopeField];

                repairinfoexReturn.Risk = (int) repairInfo[
                    NetworkClientConstants
                        .RootCauseInfoExRepairInfoExRepairInfoPwszRiskField];

                repairinfoexReturn.RootCauseIndex = (int) repairInfo[
                    NetworkClientConstants
                        .RootCauseInfoExRepairInfoExRepairInfoExPwszRootCauseIndexField];

                repairinfoexReturn.UiInfo = uiInfo;

                // Attached only here, so reaching this line means all nested fields were read
                // without error.
                getRepairInfoResponse.CommandResponse = commandResponse;

                // RepairRank is read from the top level of the reply, not from inside the repair
                // object.
                getRepairInfoResponse.RepairRank = int.Parse(
                    messageFromServer[NetworkClientConstants.RootCauseInfoExRepairRank].ToString());

                getRepairInfoResponse.RepairInfo = repairinfoexReturn;
            }
            catch (Exception e)
            {
                getRepairInfoResponse.CommandResponse = new CommandResponse
                {
                    ResultCode = resultCode,
                    ResultMessage = e.Message
                };
            }

            // Unlike GetRootCauseInfoAsync, the connection is left open here.
            return getRepairInfoResponse;
        }

        /// <summary>
        /// D. Repair Incident Operation
        /// 1. Parameters: RootCauseId, RepairId, User Input
        /// 2. Execute Command for Repair Incident Operation
        /// 3. Collect Result Status
        /// 4. Create RepairIncidentResponse and send back to Client
        /// </summary>
        /// <param name="repairIncidentRequest"> Repair Information (RootCauseId, RepairId, UserResponse)</param>
        /// <returns>RepairIncidentResponse which contains boolean result of command execution for repair operation</returns>
        public static async Task<RepairIncidentResponse> RepairIncidentAsync(
            RepairIncidentRequest repairIncidentRequest)
        {
            // All three request fields are checked before anything is sent to the service.
            var repairIncidentResponse = new RepairIncidentResponse();
            var resultCode = -1;

            try
            {
                // Negative ids are rejected in the same order as in GetRepairInfoAsync: root cause
                // first, then repair.
                if (repairIncidentRequest.rootCauseId < 0)
                {
                    throw new ArgumentException(NetworkClientConstants.RootCauseIdErrorMessage);
                }

                if (repairIncidentRequest.repairId < 0)
                {
                    throw new ArgumentException(NetworkClientConstants.RepairIdErrorMessage);
                }

                // Validate userInput for Yes/No
                if (repairIncidentRequest.userInput != UserInputResponse.Yes && 
                    repairIncidentRequest.userInput != UserInputResponse.No)
                {
                    // Only the two named values are accepted; any other value of the type, such as
                    // a cast integer, is rejected here.
                    throw new ArgumentException(NetworkClientConstants.RepairIncidentUserInput);
                }

                // Convert to Serialized string 
                var serializedString = JsonConvert.SerializeObject(repairIncidentRequest);

                RpcClientResult resultStatusWithMsg;
                // Command code for the repair operation.
                var requestComputerState = 16;
                // Call RPC API
                if (client.OpenConnection() == 0)
                {
                    resultStatusWithMsg = await client
                        .ExecuteCommandAsync(ConnServiceName, (uint) requestComputerState, serializedString);
                    resultCode = resultStatusWithMsg.Status;
                }
                else
                {
                    throw new Exception(NetworkClientConstants.RpcClientProxyGenerationError);
                }

                // Deserialize the result message
                var messageFromServer = (JObject) JsonConvert.DeserializeObject(resultStatusWithMsg.Message);

                repairIncidentResponse.CommandResponse = new CommandResponse
                {
                    ResultCode = resultCode,
                    ResultMessage = (resultCode == (int) RpcErrorCode.HpHsaSuccess)
                        ? ApiInterfaceStrings.Success
                        : ApiInterfaceStrings.Failure
                };


                // bool.Parse accepts "True" or "true" in any case, which is what a JSON boolean
                // token's ToString produces. Any other text throws, and the catch reports it with
                // the server's status.
                repairIncidentResponse.Repaired = bool.Parse(messageFromServer[NetworkClientConstants.Result]
                    .ToString());
            }
            catch (Exception e)
            {
                repairIncidentResponse.CommandResponse = new CommandResponse
                {
                    ResultCode = resultCode,
                    ResultMessage = e.Message
                };
            }

            // The connection stays open after a repair; CloseAndCleanupIncidentAsync is the
            // operation that closes it.
            return repairIncidentResponse;
        }

        /// <summary>
        /// E. Close and Cleanup Incident
        /// 1. Execute Command for Close and Cleanup Incident Operation
        /// 2. Collect Result Status
        /// 3. Create CloseAndCleanupIncidentResponse and send back to Client
        /// </summary>
        /// <returns>CloseAndCleanupIncidentResponse which contains info of cleanup and close operation result</returns>
        public static async Task<CloseAndCleanupIncidentResponse> CloseAndCleanupIncidentAsync()
        {
            // This operation takes no request; its payload is fixed.
            var closeAndCleanupIncidentResponse = new CloseAndCleanupIncidentResponse();
            var resultCode = -1;

            try
            {
                // Convert to Serialized string
                var serializedString = JsonConvert.SerializeObject(StringTable.GetString47());

                // The payload built above is the JSON encoding of a single StringTable string, so
                // the service receives a quoted JSON string rather than an object.
                RpcClientResult resultStatusWithMsg;
                // Command code for close and cleanup.
                var requestComputerState = 32;
                // Call RPC API
                if (client.OpenConnection() == 0)
                {
                    resultStatusWithMsg = await client
                        .ExecuteCommandAsync(ConnServiceName, (uint) requestComputerState, serializedString);
                    resultCode = resultStatusWithMsg.Status;
                }
                else
                {
                    throw new Exception(NetworkClientConstants.RpcClientProxyGenerationError);
                }

                // Deserialize the result message
                var messageFromServer = (JObject) JsonConvert.DeserializeObject(resultStatusWithMsg.Message);

                closeAndCleanupIncidentResponse.CommandResponse = new CommandResponse
                {
                    ResultCode = resultCode,
                    ResultMessage = (resultCode == (int) RpcErrorCode.HpHsaSuccess)
                        ? ApiInterfaceStrings.Success
                        : ApiInterfaceStrings.Failure
                };

                // Read the same way as Repaired in RepairIncidentAsync, from the top-level result
                // key.
                closeAndCleanupIncidentResponse.CleanedAndClosed = bool.Parse(
                    messageFromServer[NetworkClientConstants.Result].ToString());
            }
            catch (Exception e)
            {
                closeAndCleanupIncidentResponse.CommandResponse = new CommandResponse
                {
                    ResultCode = resultCode,
                    ResultMessage = e.Message
                };
            }

            // Outside the try, so the connection is closed even after a failed or unreadable
            // reply. An exception thrown by the close itself escapes to the caller.
            client.CloseConnection();

            // The response records the outcome of the cleanup command; the close just above does
            // not change it.
            return closeAndCleanupIncidentResponse;
        }
    }
}
