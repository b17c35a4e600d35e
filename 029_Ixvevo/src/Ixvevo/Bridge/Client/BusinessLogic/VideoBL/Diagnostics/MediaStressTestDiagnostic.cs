/*
 * Runs a video stress-test diagnostic by turning an incoming contract into a response that tells
 * the client what UI to show. MediaStressTest hands the incoming contract to FetchUI, which
 * chooses the UI text, buttons, progress-bar segments, state and return code from the video
 * command. It then stamps a UTC start time on the result and logs it. For Execute and Progress,
 * ParseParameter reads an iteration count from the parameters already on the new contract, and
 * that count sets how many progress-bar segments are added. The constructor builds a dedicated
 * logger that writes to the common logger's file at the common severity.
 */
using System;

using App.Strings;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Interfaces;
using Newtonsoft.Json.Linq;

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics
{
    /// <summary>
    /// Exposes a fixed name, description and id through the IVideoDiagnostic members, with a
    /// minimum required version of 1.55.
    /// </summary>
    public class MediaStressTestDiagnostic : IVideoDiagnostic
    {
        /// <summary>
        /// Logger owned by this diagnostic instance; used only by MediaStressTest after the
        /// constructor configures it.
        /// </summary>
        private ILogger LogOut;

        public MediaStressTestDiagnostic()
        {
            Name = StringTable.GetText172();
            Description = StringTable.GetText173();
            // DiagnosticId is copied from VideoDiagnosticId, so both always read 1.
            VideoDiagnosticId = 1;
            DiagnosticId = VideoDiagnosticId;
            LogOut = new LoggerEngine(StringTable.GetText174(),
                8000000);
            // File name and severity are copied from the common logger once, at construction, so
            // later changes there are not picked up by this instance.
            LogOut.SetLogFileName(CDXCmnData.GetInstance().LogOut.GetLogFileName());
            LogOut.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            MinimumFusionVersion = new Version(1, 55);
            if (UwpDectionHelper.IsRunningAsUwp()) //error logs need to be in a writable directory
            {
                // Under UWP this redirects the shared VideoData logger to a file under the app's
                // local state folder; LogOut keeps the file name set above.
                VideoData.GetInstance().LogOut.SetLogFileName(UwpDectionHelper.GetUWPLocalStateFilePath() +
                    StringTable.GetText175());
            }
        }
        public string Name { get; }

        public string Description { get; }

        public int VideoDiagnosticId { get; }

        public int DiagnosticId { get; }

        public Version MinimumFusionVersion { get; set; }

        /// <summary>
        /// Entry point: the response comes entirely from FetchUI, and the start time is set only
        /// after the UI content is built. The second log line concatenates the contract, so what is
        /// logged is whatever its ToString produces.
        /// </summary>
        public CDXDataContract MediaStressTest(CDXDataContract inComing)
        {
            CDXDataContract response = new CDXDataContract(inComing);
            response = FetchUI(inComing);
            response.CoreData.StateInfo.StartTime = UtilitiesHelper.GetUTCNowTimeString();
            LogOut.Normal(0, string.Format(StringTable.GetText176(), response.CoreData.Result), 0);
            LogOut.Normal(0, StringTable.GetText154() + response, 0);
            return response;
        }

        private CDXDataContract FetchUI(CDXDataContract inComing)
        {
            // Return code 708000000 and the InProgress result are defaults; PermissionRequest,
            // Execute, Progress and any unmatched command keep them, while Cancel and NoIssue
            // replace both.
            CDXDataContract ret = new CDXDataContract(inComing);
            ret.CoreData.ReturnCode = 708000000;
            ret.CoreData.Result = VideoStatusId.InProgress.ToString();
            switch (inComing.CoreData.DeviceInfo.VideoData.Command)
            {
                case IXVEVO.Vision.Models.CDX.VideoCommands.PermissionRequest:
                    {
                        // PermissionRequest fills the UI fields and adds a single parameter; no
                        // iteration count is read.
                        ret.CoreData.UIRendering.CategoryType = StringTable.GetText177();
                        ret.CoreData.UIRendering.Request = StringTable.GetText178();
                        ret.CoreData.UIRendering.Requestor = StringTable.GetText25();
                        ret.CoreData.UIRendering.Recipient = StringTable.GetText179();
                        ret.CoreData.UIRendering.MessageLabel = StringTable.GetText172();
                        ret.CoreData.UIRendering.Message = StringTable.GetText180();
                        ret.CoreData.StateInfo.State = StringTable.GetText63();

                        var uiParam = new UIParameter();
                        uiParam.Label = StringTable.GetText50();
                        uiParam.Type = StringTable.GetText181();
                        uiParam.ActionName = StringTable.GetText182();
                        ret.CoreData.UIRendering.AddParameter(uiParam);

                        break;
                    }
                case IXVEVO.Vision.Models.CDX.VideoCommands.Execute:
                    {
                        ret.CoreData.UIRendering.CategoryType = StringTable.GetText177();
                        ret.CoreData.UIRendering.Request = StringTable.GetText178();
                        ret.CoreData.UIRendering.Requestor = StringTable.GetText25();
                        ret.CoreData.UIRendering.Recipient = StringTable.GetText179();
                        ret.CoreData.UIRendering.MessageLabel = StringTable.GetText172();
                        ret.CoreData.UIRendering.Message = StringTable.GetText183();
                        ret.CoreData.StateInfo.State = StringTable.GetText63();
                        // The count is read before any parameters are added here, so only
                        // parameters the contract already carries can set it.
                        var iter = ParseParameter(ret.CoreData.UIRendering.Parameters);
                        var uiParam = new UIParameter();
                        uiParam.Label = StringTable.GetText184();
                        uiParam.Type = StringTable.GetText181();
                        uiParam.ActionName = StringTable.GetText185();
                        ret.CoreData.UIRendering.AddParameter(uiParam);
                        uiParam = new UIParameter();
                        uiParam.Label = StringTable.GetText186();
                        uiParam.Type = StringTable.GetText181();
                        uiParam.ActionName = StringTable.GetText187();
                        ret.CoreData.UIRendering.AddParameter(uiParam);
                        //Create progress bar
                        for (int i = 0; i <= iter; i++)
                        {
                            // The loop runs from 0 to iter inclusive, so it adds iter + 1
                            // segments: the default count 1 gives two, and a count of 5 gives six.
                            uiParam = new UIParameter();
                            uiParam.Label = StringTable.GetText188();
                            uiParam.Type = StringTable.GetText188();
                            uiParam.ActionName = StringTable.GetText189();
                            ret.CoreData.UIRendering.AddParameter(uiParam);
                        }
                        break;
                    }
                case IXVEVO.Vision.Models.CDX.VideoCommands.Progress:
                    {
                        ret.CoreData.UIRendering.CategoryType = StringTable.GetText177();
                        ret.CoreData.UIRendering.Request = StringTable.GetText178();
                        ret.CoreData.UIRendering.Requestor = StringTable.GetText25();
                        ret.CoreData.UIRendering.Recipient = StringTable.GetText179();
                        ret.CoreData.UIRendering.MessageLabel = StringTable.GetText172();
                        ret.CoreData.UIRendering.Message = StringTable.GetText183();
                        ret.CoreData.StateInfo.State = StringTable.GetText63();
                        // Progress repeats the Execute UI, but its segment loop below counts
                        // differently.
                        var iter = ParseParameter(ret.CoreData.UIRendering.Parameters);
                        var uiParam = new UIParameter();
                        uiParam.Label = StringTable.GetText184();
                        uiParam.Type = StringTable.GetText181();
                        uiParam.ActionName = StringTable.GetText185();
                        ret.CoreData.UIRendering.AddParameter(uiParam);
                        uiParam = new UIParameter();
                        uiParam.Label = StringTable.GetText186();
                        uiParam.Type = StringTable.GetText181();
                        uiParam.ActionName = StringTable.GetText187();
                        ret.CoreData.UIRendering.AddParameter(uiParam);
                        //Create progress bar
                        var i = 2;
                        // A do-while starting at 2 always adds at least one segment and stops once
                        // i reaches iter: a count of 5 adds segments at i = 2, 3 and 4, giving
                        // three, while a count of 1 or 2 still gives one.
                        do
                        {
                            uiParam = new UIParameter();
                            uiParam.Label = StringTable.GetText188();
                            uiParam.Type = StringTable.GetText188();
                            uiParam.ActionName = StringTable.GetText189();
                            ret.CoreData.UIRendering.AddParameter(uiParam);
                            i++;
                        } while (i < iter);
                        break;
                    }
                case IXVEVO.Vision.Models.CDX.VideoCommands.Cancel:
                    {
                        // Cancel sets only the return code, state and DiagnosticsCancelled result;
                        // the UI fields are left as copied from the incoming contract.
                        ret.CoreData.ReturnCode = 40995733;
                        ret.CoreData.StateInfo.State = StringTable.GetText67();
                        ret.CoreData.Result = VideoStatusId.DiagnosticsCancelled.ToString();
                        break;
                    }
                case IXVEVO.Vision.Models.CDX.VideoCommands.NoIssue:
                    {
                        // NoIssue ends the run the same way but reports NoIssuesDetected under its
                        // own return code.
                        ret.CoreData.ReturnCode = 20995732;
                        ret.CoreData.StateInfo.State = StringTable.GetText67();
                        ret.CoreData.Result = VideoStatusId.NoIssuesDetected.ToString();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return ret;
        }

        /// <summary>
        /// Returns 1 unless a parameter with the matching label holds a JSON object whose matching
        /// key has an integer value. Every parameter is scanned, so when several match, the last
        /// valid one wins.
        /// </summary>
        private int ParseParameter(UIParameter[] uiParameters)
        {
            //default case
            int iter = 1;
            foreach (var oneparam in uiParameters)
            {
                if (oneparam.Label.Equals(StringTable.GetText190()))
                {
                    // DataValues is turned into text and parsed as a JSON object; text that is not
                    // a JSON object makes JObject.Parse throw, and nothing here catches it.
                    var jparam = JObject.Parse(oneparam.DataValues.ToString());
                    JToken? stressIterations;
                    if (jparam != null)
                    {
                        if (jparam.TryGetValue(StringTable.GetText191(), out stressIterations))
                        {
                            // A value of any other JSON type, such as a float or a string, is
                            // ignored and leaves the previous count in place.
                            if (stressIterations.Type == JTokenType.Integer)
                            {
                                iter = stressIterations.Value<int>();
                            }
                        }
                    }   
                }
            }
            return iter;
        }
    }
}
