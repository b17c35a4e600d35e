// The resource strings of the AMD ADL wrapper of ThermalProfileCheckOCC (073), whose data is not in
// the repository: the members the wrapper reads, each an empty string (the texts stay hidden).
namespace AdlApiWrapper
{
    internal static class Strings
    {
        internal static string ADLFailed => string.Empty;

        internal static string ADL_Main_Control_Create => string.Empty;

        internal static string StartingLoggerFailed => string.Empty;
    }
}

// AMD.cs imports this namespace of the wrapper.
namespace AdlApiWrapper.AMD
{
}
