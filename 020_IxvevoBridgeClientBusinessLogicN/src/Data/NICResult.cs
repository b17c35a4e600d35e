/*
 * Plain data holders for a network-interface test result: NICResult carries outcome, return code,
 * state and progress, and owns one NICTestData that holds ping counts, interface details and a
 * list of AccessPointInfo entries.
 */
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data
{
    public class NICResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ReturnCode { get; set; }
        public string State { get; set; }
        public int Progress { get; set; }
        /// <summary>
        /// A public field rather than a property, created with each result, so it is never null
        /// unless something reassigns it.
        /// </summary>
        public NICTestData NICTestData = new NICTestData();
    }

    public class NICTestData
    {
        public int IRQNumber { get; set; }
        public string InterfaceDescription { get; set; } = string.Empty;
        public string ConnectionStatus { get; set; } = string.Empty;
        public int SuccessfulPings { get; set; }
        public int FailedPings { get; set; }
        public int TotalPings { get; set; }
        public List<AccessPointInfo> AccessPoints { get; set; } = new List<AccessPointInfo>();
    }

    public class AccessPointInfo
    {
        public string Name { get; set; } = string.Empty;
        public bool IsSecured { get; set; }
        public int SignalStrength { get; set; }
    }
}
