using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Logging;

namespace Ixvevo.Bridge.Client.Utils
{
    /// <summary>
    /// Fixed names and messages of the SDK.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Service that runs CDX tasks.
        /// </summary>
        public const string CDXEndPointFunction = "CDXService";

        public const string STR_MISSING = "The service returned no message.";
        public const string STR_INVOKE = "The connection to the service could not be opened.";
        public const string ADMIN_AUTHORITY = "The service could not be called; administrator rights may be required.";
        public const string SEEN_FUN_NOT_FOUND = "The specified function was not found in the service.";
        public const string INTERNAL_EXP = "An unexpected error has occurred.";
        public const string READ_RAW_DATA_ERR = "Reading the raw data failed.";
        public const string USR_REQ_NOT_SEEN = "Unknown request type.";
        public const string USER_NO_ALLOW = "The request type is not supported.";
        public const string RESERVED_INDEX = "The request index is not supported.";
        public const string CONVER_BASE64_ERR = "The encoded string could not be converted.";
        public const string UNKNOWN_ERROR = "Unknown error ";
    }

    /// <summary>
    /// Logs an SDK failure and builds the exception the helpers throw.
    /// </summary>
    public class UtilHelper
    {
        private readonly DiagnosticsEventSource logger;
        private readonly RpcErrorHelper errorHelper;

        public UtilHelper(DiagnosticsEventSource logger, Dictionary<int, string> errorMessages)
        {
            this.logger = logger;
            errorHelper = new RpcErrorHelper(errorMessages);
        }

        public string GetErrorMessage(int code) => errorHelper.GetErrorMessage(code);

        public Exception GenerateException(string action, string message, Exception innerException, int errorCode, EventLevel level)
        {
            string text = action + ": " + message;
            switch (level)
            {
                case EventLevel.Critical:
                case EventLevel.Error:
                    logger?.Error(action, message);
                    break;
                case EventLevel.Warning:
                    logger?.Warning(action, message);
                    break;
                default:
                    logger?.Information(action, message);
                    break;
            }
            return new RpcClientException(text, innerException, errorCode);
        }
    }
}
