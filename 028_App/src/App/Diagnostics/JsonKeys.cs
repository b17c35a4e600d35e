/*
 * Holds the JSON key strings for request and result messages as compile-time constants, so every
 * place that builds or reads these messages can share one spelling.
 */
namespace App.Diagnostics
{
    class JsonKeys
    {
        // Json request keys
        public const string CommandJsonName = "command";
        /// <summary>
        /// Being const, these values are copied into any assembly that uses them, so changing a key
        /// also requires rebuilding those callers.
        /// </summary>
        public const string CommandTypeJsonName = "commandType";
        public const string InputDataSizeJsonName = "inputDataSize";
        public const string InputDataJsonName = "inputData";
        public const string ReturnDataSizeJsonName = "returnDataSize";
        public const string ReturnDataJsonName = "returnData";
        public const string ReturnCodeJsonName = "returnCode";
        public const string PropertyJsonName = "property";
        /// <summary>
        /// Unlike most keys here, CpuClass and CpuNamespace begin with a capital letter, so keep
        /// their casing when changing them.
        /// </summary>
        public const string CpuClassJsonName = "CpuClass";
        public const string FilterJsonName = "filter";
        public const string CpuNamespaceJsonName = "CpuNamespace";
        public const string FilterEventJsonName = "filterEvent";
        public const string NameJsonName = "name";
        public const string ValueJsonName = "value";
        public const string PasswordJsonName = "password";
    }
}
