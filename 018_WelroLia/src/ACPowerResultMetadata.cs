/*
 * Adapts an ACPowerEventArgs snapshot to the framework's result metadata. The snapshot's verdict
 * drives IsCancelled and ToolError, and those two drive Result. The Ceement-tagged properties turn
 * Result, the connection flag and the adapter state into short text codes. Every getter except
 * ForceCancelToPass reads ACPowerState, so it must be assigned before the metadata is queried.
 */
using Newtonsoft.Json;
using System;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class ACPowerResultMetadata : ResultMetaData
    {

        [JsonIgnore]
        protected virtual ToolFrameworkPackage.ResultMetaData.ETestResult Result
        {
            // Cancel and Inconclusive give Cancel, Fail gives Fail through a ToolError of 1, and
            // Pass gives Pass.
            get
            {
                if (IsCancelled)
                    return ToolFrameworkPackage.ResultMetaData.ETestResult.Cancel;
                else
                {
                    if (ToolError == 0)
                        return ToolFrameworkPackage.ResultMetaData.ETestResult.Pass;
                    else
                        return  ToolFrameworkPackage.ResultMetaData.ETestResult.Fail;
                }
            }
        }

        [JsonIgnore]
        ACPowerEventArgs.SmartAdapterStateEnum SmartAdapterStatus
        {
            get
            {
                return ACPowerState.SmartAdapterState;
            }
        }
        
        [JsonIgnore]
        [CeementAttribute("d33")]
        protected string CeementResult
        {
            get
            {
                // Adds 0x3000 to the result's integer and formats it as lowercase hex without a
                // prefix. An enum value of 2, for instance, yields "3002".
                return ((int)Result + 0x3000).ToString("x");
            }
        }
       
        [JsonIgnore]
        [CeementAttribute("z67")]
        public string Primary_ACAdapterOk
        {
            get
            {
                if (!ACPowerState.IsConnected)
                    return "0";
                else
                    return "1";
            }
        }
       
        [CeementAttribute("z68")]
        public string ACAdapterStatus
        {
            get
            {
                // Emits the integer of the adapter enum, so TOO_SMALL becomes "3" and UNDEFINED
                // "5".
                return Convert.ToInt32(SmartAdapterStatus).ToString();
            }
        }
        
        public ACPowerEventArgs ACPowerState { get; set; }

        [JsonIgnore]
        public override bool IsCancelled
        {
            get
            {
                if (ACPowerState.ResultAnalysis == ACPowerEventArgs.ResultEnum.Cancel)
                {
                    return true;
                }
                else if (ACPowerState.ResultAnalysis == ACPowerEventArgs.ResultEnum.Inconclusive)
                {
                    return true;
                }
                return false;
            }
            // Assignments are ignored; the value is always derived from ACPowerState.
            set { }
        }

        [JsonIgnore]
        public override bool ForceCancelToPass
        {
            get { return false; }
        }

        public override string ToString()
        {
            return ACPowerState.Trace;
        }

        [JsonIgnore]
        public override int ToolError
        {
            get
            {
                if (ACPowerState.ResultAnalysis == ACPowerEventArgs.ResultEnum.Fail)
                    return 1;
                else
                    return 0;
            }
        }
    }
}
