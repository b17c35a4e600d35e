namespace ToolFrameworkPackage
{
    /// <summary>
    /// ICommandLine interface provides access to command-line arguments and process information.
    /// </summary>
    public interface ICommandLine
    {
        /// <summary>
        /// Gets the calling process name, for example HPPCSIGUI.exe.
        /// </summary>
        string ProcessName { get; }
        /// <summary>
        /// Gets the process name with full path to the process file location where the process was launched from.
        /// </summary>
        string ProcessFullPath { get; }
        /// <summary>
        /// Gets the array of command-line arguments.
        /// </summary>
        string[] Args{ get; }
    }
}
