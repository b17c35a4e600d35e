/*
 * Defines a connectivity-incident solution whose name and description come from the string table
 * and whose id is 0. RunSolutionAsync awaits AttemptNetworkFixAsync and passes its integer result
 * through unchanged.
 */
using App.Strings;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.SDKs.NetworkSDK;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK;
using IXVEVO.Vision.Utils.Logging;
using Newtonsoft.Json;
using System;
using System.Net.NetworkInformation;
using System.Runtime.Versioning;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Solutions
{
    public class ConnectivityIncidentSolution
    {
        public string Name { get; }

        public string Description { get; }
        public int SolutionId { get; }

        public ConnectivityIncidentSolution()
        {
            this.Name = App.Strings.StringTable.LookupString289();
            this.Description = App.Strings.StringTable.LookupString290();
            this.SolutionId = 0;
        }

        public async Task<int> RunSolutionAsync()
        {
            return (await this.AttemptNetworkFixAsync());
        }

        /// <summary>
        /// The try body and the catch both assign -1, so every call yields -1. The method contains
        /// no await, so it completes synchronously.
        /// </summary>
        private async Task<int> AttemptNetworkFixAsync()
        {
            int result;
            try
            {
                result = -1;
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }
    }
}
