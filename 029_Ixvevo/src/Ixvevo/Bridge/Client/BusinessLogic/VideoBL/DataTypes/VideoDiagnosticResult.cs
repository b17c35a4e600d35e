/*
 * Video-specific result type that adds nothing to BaseDiagnosticResult; it hands the task
 * responses and the device straight to the base constructor.
 */
using IXVEVO.Vision.HW.Devices;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.DataTypes
{
    public class VideoDiagnosticResult : BaseDiagnosticResult
    {
        public VideoDiagnosticResult(Dictionary<TaskResponse, List<ISolution>> taskResponses, IDeviceItem device) :
            base(taskResponses, device)
        {
        }
    }
}
