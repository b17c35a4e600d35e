/*
 * Derives the client's integer error codes from RpcErrorCode values and maps each failure code to
 * a display string. Each code is the enum value cast to uint, masked to its low 11 bits, then
 * passed through ErrorParser.ServiceApplicationErrorCode. NetworkHelper gives ErrorMessages to its
 * RpcErrorHelper and UtilHelper when its static constructor runs.
 */
using Ixvevo.Bridge.Client.Error;
using System.Collections.Generic;

namespace Diagnostics.Common
{
    internal class ErrorCodes
    {
        /// <summary>
        /// Static fields initialize in textual order, so these codes must stay above ErrorMessages;
        /// if they moved below it, every key would still be 0 when the dictionary is built. The
        /// uint cast masks the raw bits, and the result is at most 0x7ff (2047), so it always fits
        /// back into int; for example 0x1234 masks to 0x234.
        /// </summary>
        public static int HpHsaSuccess = ErrorParser
            .ServiceApplicationErrorCode(
                (int)(
                    (uint)RpcErrorCode.HpHsaSuccess & 0x7ff));
        public static int FunctionNotFoundError = ErrorParser
            .ServiceApplicationErrorCode(
                (int)(
                    (uint)RpcErrorCode.FunctionNotFoundError & 0x7ff));
        public static int InternalError = ErrorParser
            .ServiceApplicationErrorCode(
                (int)(
                    (uint)RpcErrorCode.InternalError & 0x7ff));
        public static int ReadRawDataError = ErrorParser
            .ServiceApplicationErrorCode(
                (int)(
                    (uint)RpcErrorCode.ReadRawDataError & 0x7ff));
        public static int RequestTypeUnknownError = ErrorParser
            .ServiceApplicationErrorCode(
                (int)(
                    (uint)RpcErrorCode.RequestTypeUnknownError & 0x7ff));
        public static int RequestTypeNotSupportError = ErrorParser
            .ServiceApplicationErrorCode(
                (int)(
                    (uint)RpcErrorCode.RequestTypeNotSupportError & 0x7ff));
        public static int RequestIndexNotSupportError = ErrorParser
            .ServiceApplicationErrorCode(
                (int)(
                    (uint)RpcErrorCode.RequestIndexNotSupportError & 0x7ff));
        public static int EncodedStringError = ErrorParser
            .ServiceApplicationErrorCode(
                (int)(
                    (uint)RpcErrorCode.EncodedStringError & 0x7ff));

        /// <summary>
        /// HpHsaSuccess has no entry. Index initializers assign through the indexer, so if two
        /// masked codes ever came out equal, the later entry would silently replace the earlier one
        /// instead of throwing.
        /// </summary>
        public static Dictionary<int, string> ErrorMessages = new Dictionary<int, string>
        {
            [FunctionNotFoundError] =
            ApiInterfaceStrings.FunctionNotFoundError,
            [InternalError] =
            ApiInterfaceStrings.InternalError,
            [ReadRawDataError] =
            ApiInterfaceStrings.ReadRawDataError,
            [RequestTypeUnknownError] =
            ApiInterfaceStrings.RequestTypeUnknownError,
            [RequestTypeNotSupportError] =
            ApiInterfaceStrings.RequestTypeNotSupportError,
            [RequestIndexNotSupportError] =
            ApiInterfaceStrings.RequestIndexNotSupportError,
            [EncodedStringError] =
            ApiInterfaceStrings.EncodedStringError
        };
    }
}
