/*
 * Gives storage diagnostics a result type of their own, adding no members to BaseDiagnosticResult.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using IXVEVO.Vision.HW.Devices;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes
{
    public class StorageDiagnosticResult : BaseDiagnosticResult
    {
        /// <summary>
        /// Passes the map of task responses to solution lists and the device unchanged to the base
        /// constructor.
        /// </summary>
        public StorageDiagnosticResult(Dictionary<TaskResponse, List<ISolution>> taskResponses, IDeviceItem device) : 
                                    base(taskResponses, device)
        { }
    }
}
