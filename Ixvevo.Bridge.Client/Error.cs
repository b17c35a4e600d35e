using System;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.Error
{
    /// <summary>
    /// Common status codes of the service (low 11 bits of a service answer).
    /// </summary>
    public enum RpcErrorCode : uint
    {
        HpHsaSuccess = 0x000,
        FunctionNotFoundError = 0x021,
        InternalError = 0x022,
        ReadRawDataError = 0x023,
        RequestTypeUnknownError = 0x024,
        RequestTypeNotSupportError = 0x025,
        RequestIndexNotSupportError = 0x026,
        EncodedStringError = 0x027
    }

    /// <summary>
    /// Builds the full error number of a service-application code.
    /// </summary>
    public static class ErrorParser
    {
        /// <summary>
        /// Facility of the service application codes, in the bits above the 11-bit code.
        /// </summary>
        public const int ServiceApplicationFacility = 0x0800;

        public static int ServiceApplicationErrorCode(int code)
        {
            return ServiceApplicationFacility | (code & 0x7ff);
        }
    }

    /// <summary>
    /// Looks up the readable text of a service error code.
    /// </summary>
    public class RpcErrorHelper
    {
        private readonly Dictionary<int, string> errorMessages;

        public RpcErrorHelper(Dictionary<int, string> errorMessages)
        {
            this.errorMessages = errorMessages ?? new Dictionary<int, string>();
        }

        public string GetErrorMessage(int code)
        {
            if (errorMessages.TryGetValue(code, out string message))
            {
                return message;
            }
            if (errorMessages.TryGetValue(ErrorParser.ServiceApplicationErrorCode(code), out message))
            {
                return message;
            }
            return Utils.Constants.UNKNOWN_ERROR + code;
        }
    }

    /// <summary>
    /// Error raised by the SDK helpers; carries the service code.
    /// </summary>
    public class RpcClientException : Exception
    {
        public int ErrorCode { get; }

        public RpcClientException(string message, Exception inner, int errorCode) : base(message, inner)
        {
            ErrorCode = errorCode;
        }
    }
}
