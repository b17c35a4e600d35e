/*
 * Sends a diagnostic result's event data to the CDX connector and turns the reply into an integer
 * return code. The constructor keeps its own BaseDiagnosticResult made from the caller's.
 * WriteResultsToEventLog asks that result's EventClass for a payload and wraps it through
 * GetEventLoggerJson and BuildEventLoggerJson. It then sends the wrapped payload with
 * ConnectorHelper.CDXConnection and reads ReturnCode from the deserialized reply.
 * BuildEventLoggerJson picks between two formats: a text block from eventsJsonArray framed by
 * StringTable pieces, or a serialized CDXDataContract carrying the payload in its EventLoggerData.
 * Each step is logged through the shared CDXCmnData logger.
 */
using System;
using System.Text;
using System.Reflection;
using System.Threading.Tasks;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.Models.CDX;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using System.Text.RegularExpressions;
using App.Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    public class ResultManager
    {
        /// <summary>
        /// Set once in the constructor and read by every other method; BuildEventLoggerJson returns
        /// an empty string when it is null.
        /// </summary>
        private BaseDiagnosticResult DiagnosticResult;
        /// <summary>
        /// default Constructor
        /// </summary>
        /// <param name="diagnosticResult">BaseDiagnosticResult</param>
        public ResultManager(BaseDiagnosticResult diagnosticResult)
        {
            // Stores a new BaseDiagnosticResult constructed from the argument instead of the
            // argument reference itself.
            DiagnosticResult = new BaseDiagnosticResult(diagnosticResult);
        }
         /// <summary>
        /// Sends the event payload of the diagnostic result to the connector
        /// </summary>
        /// <param name="eventId"></param>
        /// <returns> Connector return code,
        ///           -1 when nothing was sent or an error occurred</returns>
        public int WriteResultsToEventLog(int eventId)
        {
            //Default return code is -1
            int rtnCode = -1;
            CDXCmnData.GetInstance().LogOut.Normal(56120, string.Format(StringTable.LocalText059(), MethodBase.GetCurrentMethod().Name), 0);
            // The payload is read before the try, so an exception from EventClass or
            // ConvertToEventPayload is not caught here and reaches the caller instead of producing
            // -1.
            var payload = DiagnosticResult.EventClass.ConvertToEventPayload(eventId);
            try
            {
                var corePayload = string.Empty;

                // An empty payload skips the send entirely, and the method returns the initial -1.
                if (payload != string.Empty)
                {
                    // rtnCode moves through Warn-severity stage codes 99, 98 and 97 as the steps
                    // complete. Any exception inside the try resets it to -1 in the catch. The
                    // stage-97 code is what remains when the connector reply fails to deserialize.
                    rtnCode = CDXCmnData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.Warn, 99);
                    CDXCmnData.GetInstance().LogOut.Dbg2(56125, StringTable.LocalText207());
                    payload = GetEventLoggerJson(eventId.ToString(), payload);
                    rtnCode = CDXCmnData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.Warn, 98);
                    CDXCmnData.GetInstance().LogOut.Dbg2(56127, StringTable.LocalText208() + payload);
                    
                    // Blocks on the async connector call; a failure inside it surfaces from
                    // .Result as an AggregateException, which the catch below logs before
                    // returning -1.
                    corePayload = Task.Run(async () => { return await ConnectorHelper.CDXConnection(payload); }).Result;
                    rtnCode = CDXCmnData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.Warn, 97);

                    CDXCmnData.GetInstance().LogOut.Dbg2(56121, StringTable.LocalText209() + corePayload);
             
                    var response = new CDXDataContract();
                    // When Deserialize fails, rtnCode keeps the stage-97 code; when it succeeds,
                    // the connector's own ReturnCode replaces it.
                    if (response.Deserialize(corePayload))
                    {
                        rtnCode = response.CoreData.ReturnCode;

                        // A reply ReturnCode of -1 is remapped to the stage-96 code, which keeps
                        // it distinct from the local -1 used for nothing sent or an exception.
                        if (rtnCode == -1)
                        {
                            
                            rtnCode = CDXCmnData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.Warn, 96);
                        }
                    }

                    CDXCmnData.GetInstance().LogOut.Dbg2(56122, StringTable.LocalText210() + payload);
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Warn(56123, string.Format(StringTable.LocalText211(), MethodBase.GetCurrentMethod().Name), ex.Message);
                rtnCode = -1;
            }

            CDXCmnData.GetInstance().LogOut.Dbg2(56124, string.Format(StringTable.LocalText212(), MethodBase.GetCurrentMethod().Name));
            return rtnCode;
        }

        /// <summary>
        /// To prepare the event details string
        /// </summary>
        /// <returns>Event details string</returns>
        private string eventsJsonArray()
        {
            StringBuilder stringBuilder = null;
            try
            {
                 var assName = Assembly.GetCallingAssembly().GetName();

                 // Builds one line per EventClass field, each prefixed by its StringTable label;
                 // start and stop times go through UtilitiesHelper.GetFormattedTimeString.
                 stringBuilder = new StringBuilder();

                stringBuilder.AppendLine(StringTable.LocalText213() + DiagnosticResult.EventClass.Command);
                stringBuilder.AppendLine(StringTable.LocalText214() + DiagnosticResult.EventClass.Application);
                stringBuilder.AppendLine(StringTable.LocalText215() + DiagnosticResult.EventClass.Version);

                if (DiagnosticResult != null && DiagnosticResult.EventClass != null)
                {
                    stringBuilder.AppendLine(StringTable.LocalText216() + DiagnosticResult.EventClass.PackageVersion);
                    stringBuilder.AppendLine(StringTable.LocalText217() + DiagnosticResult.EventClass.SessionID);
                    stringBuilder.AppendLine(StringTable.LocalText218() + DiagnosticResult.EventClass.Family);
                    stringBuilder.AppendLine(StringTable.LocalText219() + DiagnosticResult.EventClass.Vendor);
                    stringBuilder.AppendLine(StringTable.LocalText220() + DiagnosticResult.EventClass.TaskName);
                    stringBuilder.AppendLine(StringTable.LocalText221() + DiagnosticResult.EventClass.TaskID);
                    stringBuilder.AppendLine(StringTable.LocalText222() + DiagnosticResult.EventClass.TaskVersion);
                    stringBuilder.AppendLine(StringTable.LocalText223() + UtilitiesHelper.GetFormattedTimeString(DiagnosticResult.EventClass.UniversalStartTime));
                    stringBuilder.AppendLine(StringTable.LocalText224() + UtilitiesHelper.GetFormattedTimeString(DiagnosticResult.EventClass.UniversalStopTime));
                    stringBuilder.AppendLine(StringTable.LocalText225() + DiagnosticResult.EventClass.Result);
                    stringBuilder.AppendLine(StringTable.LocalText226() + DiagnosticResult.EventClass.PassID);
                    stringBuilder.AppendLine(StringTable.LocalText227() + DiagnosticResult.EventClass.FailureID);
                    stringBuilder.AppendLine(StringTable.LocalText228() + DiagnosticResult.EventClass.ErrorCode);
                    stringBuilder.AppendLine(StringTable.LocalText229() + DiagnosticResult.EventClass.Vendor);
                    stringBuilder.AppendLine(StringTable.LocalText230() + DiagnosticResult.EventClass.ReturnCode);
                    }
            }
            catch (Exception ex)
            {
                // On any exception the partial text is discarded and replaced with the message of
                // the error just logged, so the caller still receives a string.
                stringBuilder = new StringBuilder((CDXCmnData.GetInstance().LogOut.Error(56130, string.Format(StringTable.LocalText231(), ex.Message), 0)).LogMessage);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// To get Payload in JSON format for Event Logging
        /// </summary>
        /// <param name="eventid">Event to be logged for</param>
        /// <param name="inComingPayload">Payload from the details section</param>
        /// <returns>JSON Formatted EventLog String</returns>
        protected string GetEventLoggerJson(string eventid, string inComingPayload)
        {
            // Protected entry point that lets derived classes build the same event JSON without
            // reaching the private builder.
            return BuildEventLoggerJson(eventid, inComingPayload);
        }

        /// <summary>
        /// To get Payload in JSON format for Event Logging
        /// </summary>
        /// <param name="eventid">Event to be logged for</param>
        /// <param name="inComingPayload">Payload from the details section</param>
        /// <returns>JSON Formatted EventLog String</returns>
        private string BuildEventLoggerJson(string eventid, string inComingPayload)
        {
            var jsonStr = string.Empty;

            var assName = Assembly.GetCallingAssembly().GetName();

            // The event id must match the StringTable pattern. A non-matching id, like a null
            // DiagnosticResult, yields an empty string, which WriteResultsToEventLog still sends
            // as the payload.
            bool isRegexMatch = Regex.IsMatch(eventid, StringTable.LocalText232());
            

            
            if (!isRegexMatch || DiagnosticResult == null)
            {
                jsonStr = string.Empty;
            }
            else if ((BaseDiagnosticPackage.FusionVersion < new Version(1, 55)) && !CDXCmnData.GetInstance().SkipFusionVersionCheck &&
                   DiagnosticResult.TaskResponses.Keys.Count > 0)
            {
                // Text-block format, chosen only when all three conditions hold: the Fusion
                // version is below 1.55, the version check is not skipped, and at least one task
                // response exists. For example, version 1.54 with one response lands here. Version
                // 1.55, a skipped check, or zero responses falls through to the data-contract
                // format.
                CDXCmnData.GetInstance().LogOut.Dbg2(56128, StringTable.LocalText233());

                var diagnosticResponse = DiagnosticResult.DiagnosticResponse;
             

                // The eventsJsonArray text and the event id are spliced between fixed StringTable
                // pieces; inComingPayload is not used in this format.
                jsonStr = StringTable.LocalText234() + eventsJsonArray() + StringTable.LocalText235() +  
                          eventid + StringTable.LocalText236() + string.Empty + StringTable.LocalText237();
            }
            else
            {
                // Data-contract format: fixed task identity and status from StringTable, with the
                // incoming payload carried unchanged in EventLoggerData.
                CDXCmnData.GetInstance().LogOut.Dbg2(56129, StringTable.LocalText238());
                var diagnosticsConnector = new CDXDataContract();

                diagnosticsConnector.CoreData.TaskName = StringTable.LocalText239();
                diagnosticsConnector.CoreData.TaskID = StringTable.LocalText240();
                diagnosticsConnector.CoreData.TaskVersion = StringTable.LocalText241();
                diagnosticsConnector.CoreData.Status = StringTable.LocalText030();
                diagnosticsConnector.CoreData.EventLoggerData = new EventLoggerData();
                if (eventid != string.Empty)
                {
                    // Convert.ToInt32 throws FormatException or OverflowException for text that is
                    // not a 32-bit integer. From WriteResultsToEventLog the id comes from
                    // int.ToString, so 4201 becomes "4201" and converts back to 4201.
                    diagnosticsConnector.CoreData.EventLoggerData.evModel.EventID = Convert.ToInt32(eventid);
                }
                diagnosticsConnector.CoreData.EventLoggerData.evModel.Severity = 0;
                diagnosticsConnector.CoreData.EventLoggerData.evModel.Source = StringTable.LocalText075();
                diagnosticsConnector.CoreData.EventLoggerData.evModel.Payload = inComingPayload;
              
                diagnosticsConnector.CoreData.DeviceInfo = new DeviceInfo();


                
                jsonStr = diagnosticsConnector.Serialize();
            }

            return jsonStr;
        }
    }
}
