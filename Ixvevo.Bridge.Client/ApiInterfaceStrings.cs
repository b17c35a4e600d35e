namespace Ixvevo.Bridge.Client.Error
{
    /// <summary>
    /// Result texts of the SDK operations.
    /// </summary>
    public static class ApiInterfaceStrings
    {
        public const string Success = "Success";
        public const string Failure = "Failure";
        public const string FunctionNotFoundError = "The specified function was not found in the service.";
        public const string InternalError = "An unexpected error has occurred.";
        public const string ReadRawDataError = "Reading the raw data failed.";
        public const string RequestTypeUnknownError = "Unknown request type.";
        public const string RequestTypeNotSupportError = "The request type is not supported.";
        public const string RequestIndexNotSupportError = "The request index is not supported.";
        public const string EncodedStringError = "The encoded string could not be converted.";
    }
}
