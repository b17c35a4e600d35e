// Missing IWarrantyGenerator of the ToolFrameworkPackage (registered by 004): hands out the failure
// id and error code of a failed test as the 104 WarrantyGenerator makes them; an invalid warranty
// gives empty texts.
using System;

namespace ToolFrameworkPackage
{
    public class WarrantyGeneratorFactory : IWarrantyGenerator
    {
        public string GenerateFailureId(Guid id, uint testError, string serial, string startDate = null, DateTime? testDate = null, uint? failureCode = null) =>
            GenerateFailureIdAndErrorCode(id, testError, serial, startDate, testDate, failureCode).FailureID;

        public string GenerateErrorCode(Guid id, uint testError, string serial, string startDate = null, DateTime? testDate = null, uint? failureCode = null) =>
            GenerateFailureIdAndErrorCode(id, testError, serial, startDate, testDate, failureCode).ErrorCode;

        public (string FailureID, string ErrorCode) GenerateFailureIdAndErrorCode(Guid id, uint testError, string serial, string startDate = null, DateTime? testDate = null, uint? failureCode = null)
        {
            var warranty = new WarrantyGenerator(id, testError, serial, startDate, testDate, failureCode);
            return warranty.IsValid ? (warranty.ToString(), warranty.ErrorCode) : (string.Empty, string.Empty);
        }
    }
}
