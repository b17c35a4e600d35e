/*
 * Holds a success flag and detail text for client operations such as initialize and shutdown, and
 * formats them as a log entry.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api
{
    public class CDXResult : ICDXResult
    {
        private bool _isSuccess;
        private string _detail;

        public bool IsSuccess => _isSuccess;
        public string Detail => _detail;

        public CDXResult(bool isSuccess, string detail)
        {
            _isSuccess = isSuccess;
            _detail = detail;
        }

        public CDXResult(bool isSuccess) : this(isSuccess, string.Empty)
        {
        }

        /// <summary>
        /// Stores the enum member name as the detail, so CDXTaskType.Shutdown gives the detail
        /// "Shutdown".
        /// </summary>
        public CDXResult(bool isSuccess, CDXTaskType taskType) : this(isSuccess, taskType.ToString())
        {
        }

        /// <summary>
        /// Client operations a result can be for.
        /// </summary>
        public enum CDXTaskType
        {
            Initialize,
            Shutdown
        }

        /// <summary>
        /// For testName "Init", a successful result with detail "ok" gives "Init - " plus the pass
        /// text, a newline and "ok". ToString passes no test name, so its output starts with " - ".
        /// </summary>
        public string ToLogResults(string testName = "") => $"{testName} - {(IsSuccess ? CDXLogMessages.Pass : CDXLogMessages.Fail)}\n{Detail}";

        public override string ToString()
        {
            return ToLogResults();
        }       
    }
}
