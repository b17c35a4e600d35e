namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL
{
    /// <summary>
    /// Texts of the CPU business logic (resources) and its encoded string table.
    /// </summary>
    public static class Resources
    {
        public static string Argument_ProcessTerminate => "Argument process terminate";
        public static string COMPONENT_NPU => "Component npu";
        public static string DIAGNOSTIC_NAME => "Diagnostic name";
        public static string Description => "Description";
        public static string DeviceTypeComponent => "Device type component";
        public static string DiagnosticComponent => "Diagnostic component";
        public static string Diagnostics_Description => "Diagnostics description";
        public static string Diagnostics_GUID => "0e84a407-77ab-5653-be4c-99ab2477a1ed";
        public static string Diagnostics_Name => "Diagnostics name";
        public static string EXCEPTION => "Exception";
        public static string False => "False";
        public static string General_Init => "General init";
        public static string STATICERRORCODE => "Staticerrorcode";
        public static string STRING_EMPTY => "";
        public static string TASK_NPU_INVOKE_PERFORM_RESPONSE => "Task npu invoke perform response";
        public static string TASK_NPU_INVOKE_REQUESTJSON => "Task npu invoke requestjson";
        public static string TASK_NPU_INVOKE_RESPONSEJSON => "Task npu invoke responsejson";
        public static string TASK_NPU_LOCAL_RETURNCODE_FROM_BRIDGE => "Task npu local returncode from bridge";
        public static string Task_NPU_Stress => "Task npu stress";
        public static string TestForCDXProgramParam => "Test for cdxprogram param";
        public static string USER_CANCELLED => "User cancelled";

        /// <summary>
        /// The encoded string table did not come with the program (no lookup, no data): its texts stay
        /// hidden, so every accessor returns an empty string.
        /// </summary>
        internal static class StringTable
        {
            public static string GetString29() => string.Empty;
            public static string GetString38() => string.Empty;
            public static string GetString66() => string.Empty;
            public static string GetString157() => string.Empty;
            public static string GetString160() => string.Empty;
            public static string GetString162() => string.Empty;
            public static string GetString163() => string.Empty;
            public static string GetString164() => string.Empty;
            public static string GetString189() => string.Empty;
            public static string GetString190() => string.Empty;
            public static string GetString192() => string.Empty;
            public static string GetString193() => string.Empty;
            public static string GetString196() => string.Empty;
            public static string GetString197() => string.Empty;
            public static string GetString198() => string.Empty;
            public static string GetString199() => string.Empty;
            public static string GetString200() => string.Empty;
            public static string GetString204() => string.Empty;
            public static string GetString205() => string.Empty;
            public static string GetString219() => string.Empty;
            public static string GetString220() => string.Empty;
            public static string GetString221() => string.Empty;
            public static string GetString222() => string.Empty;
            public static string GetString223() => string.Empty;
            public static string GetString224() => string.Empty;
            public static string GetString225() => string.Empty;
            public static string GetString226() => string.Empty;
            public static string GetString227() => string.Empty;
            public static string GetString228() => string.Empty;
        }
    }

    /// <summary>
    /// Name, description and id texts of the CPU stress task.
    /// </summary>
    public static class Strings
    {
        public static string DiagnosticAbortedDueToTransientPowerStates => "Diagnostic aborted due to transient power states";
        public static string TaskDescription => "Task description";
        public static string TaskGuid => "1c8f72d1-438c-5d82-970e-2d5c0ac25503";
        public static string TaskName => "Task name";
    }

    /// <summary>
    /// Module code passed to the CPU logger; the overall result codes build on it.
    /// </summary>
    public static class RtnCdCDXBLCPU
    {
        public static int Code { get { return 8000000; } }
    }

    /// <summary>
    /// Message keys of the return codes the NPU stress diagnostic reports; each key ends in its code.
    /// </summary>
    public static class ReturnCodes
    {
        public static class Cancelled { public static string _ => "NPU_STRESS_CANCELLED_708000000"; }
        public static class InvalidTestDuration { public static string _ => "NPU_STRESS_INVALID_TEST_DURATION_808000000"; }
    }
}


namespace Ixvevo.Bridge.Properties
{
    /// <summary>
    /// Resource whose name was mangled by the obfuscator; its text is hidden (empty).
    /// </summary>
    internal static class Resources
    {
        internal static string _15C24__0040__295CE8__003C__107E177210136c21__0040__0040__0040__162895 => string.Empty;
    }
}
