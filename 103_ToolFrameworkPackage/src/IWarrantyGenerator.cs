using System;

namespace ToolFrameworkPackage
{
    public interface IWarrantyGenerator
    {
        /// <summary>
        /// Creates a failure Id error code from UUID, test error, and serial. 
        /// </summary>
        string GenerateFailureId(Guid id, uint testError, string serial, string startDate = null, DateTime? testDate=null, uint? failureCode=null);
        /// <summary>
        /// Takes the same inputs as GenerateFailureId; start date, test date and failure code are
        /// optional and may be null.
        /// </summary>
        string GenerateErrorCode(Guid id, uint testError, string serial, string startDate = null, DateTime? testDate = null, uint? failureCode = null);
        (string FailureID, string ErrorCode) GenerateFailureIdAndErrorCode(Guid id, uint testError, string serial, string startDate = null, DateTime? testDate = null, uint? failureCode = null);

    }
}
