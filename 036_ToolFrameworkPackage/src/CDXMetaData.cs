/*
 * Holds a typed task response together with pass, cancel, instance and log details. The response
 * is excluded from this object's own JSON serialization, but ToString serializes it alone as
 * indented JSON.
 */
using Newtonsoft.Json;

namespace ToolFrameworkPackage
{
    public class CDXMetaData<T> : ResultMetaData where T : Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.TaskResponse
    {
        public string Instance { get; set; } = string.Empty;
        public string LogDetails { get; set; } = string.Empty;

        public string FailureId { get; set; } = string.Empty;

        public string ErrorCode { get; set; } = string.Empty;

        public string PassId { get; set; } = string.Empty;

        public CDXMetaData(T response, bool executionPassed, bool isCancelled, string instance, string logDetails)
        {
            Response = response;
            ExecutionPassed = executionPassed;
            IsCancelled = isCancelled;
            Instance = instance;
            LogDetails = logDetails;
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor below, not to this one.
        /// </summary>
        public CDXMetaData(T response = default)
        {
            Response = response;
        }

        public CDXMetaData()
        {
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(Response, Formatting.Indented);
        }
        public bool ExecutionPassed { get; set; }

        public override bool IsCancelled { get; set; }

        /// <summary>
        /// Returns 0 when the response's ResultCode text starts with "984" or "988", and 1
        /// otherwise, including when there is no response. For example, a ResultCode of 984001
        /// gives 0 and 123 gives 1.
        /// </summary>
        public override int ToolError => (Response as Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.TaskResponse)?.ResultCode.ToString().StartsWith("984") == true || (Response as Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.TaskResponse)?.ResultCode.ToString().StartsWith("988") == true ? 0 : 1;

        [JsonIgnore] public T Response { get; set; }
    }
}
