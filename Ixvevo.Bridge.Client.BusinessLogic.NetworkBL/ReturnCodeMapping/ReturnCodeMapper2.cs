namespace ReturnCodeMapping
{
    /// <summary>
    /// Turns a NIC task result code into the message key the CDX resource mapper maps to a return
    /// code (keys end in their code). 0 is a pass; a text that already is a key passes through;
    /// any other code maps to the given failure key, or to the NIC error key of that code.
    /// </summary>
    internal static class ReturnCodeMapper2
    {
        internal const string PassKey = "NIC_PASS_208000000";
        private const string KeyPrefix = "NIC_";

        public static string MapReturnCode(string resultCode, string failId)
        {
            if (string.IsNullOrEmpty(resultCode))
            {
                return failId ?? KeyPrefix + "UNKNOWN_ERROR_808000002";
            }
            if (resultCode == "0")
            {
                return PassKey;
            }
            if (resultCode.StartsWith(KeyPrefix))
            {
                return resultCode;
            }
            return failId ?? KeyPrefix + "ERROR_" + resultCode;
        }
    }

    /// <summary>
    /// Result codes of the NIC tasks.
    /// </summary>
    internal enum NICResultCodes
    {
        IRQ_TaskCode_Normal = 0
    }

    /// <summary>
    /// Result codes of the IRQ request handling.
    /// </summary>
    internal enum ResultCodeDefinition
    {
        IRQ_RequestComannd_UnSupported = 808000010
    }
}
