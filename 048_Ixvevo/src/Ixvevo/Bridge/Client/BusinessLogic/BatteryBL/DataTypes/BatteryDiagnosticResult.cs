/*
 * A battery result type that adds nothing of its own and hands the map of task responses to
 * solution lists, together with the device, to BaseDiagnosticResult.
 */
using System.Collections.Generic;
using IXVEVO.Vision.HW.Devices;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes
{
    public class BatteryDiagnosticResult : BaseDiagnosticResult
    {
        public BatteryDiagnosticResult(Dictionary<TaskResponse, List<ISolution>> taskResponses, IDeviceItem device)
            : base(taskResponses, device)
        {
        }
    }
}
