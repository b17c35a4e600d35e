using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// IPlatformContext interface provides context information about the current platform and execution environment.
    /// </summary>
    public interface IPlatformContext
    {
        /// <summary>
        /// Gets a value indicating whether the application is running as a UWP (Universal Windows Platform) app.
        /// </summary>
        bool IsRunningAsUWP { get; }
        /// <summary>
        /// Shuts down the system after an optional delay.
        /// </summary>
        /// <param name="delay">The delay before shutdown. Defaults to zero</param>
        void Shutdown(TimeSpan delay = default);
        /// <summary>
        /// Asynchronously sleeps for the specified number of milliseconds.
        /// </summary>
        /// <param name="milliSeconds">The number of milliseconds to sleep</param>
        Task Sleep(int milliSeconds);
        /// <summary>
        /// Gets the version of the specified tool base assembly.
        /// </summary>
        /// <param name="toolBase">The Type of the tool base class</param>
        /// <returns>The assembly version as a string</returns>
        string GetAssemblyVersion(Type toolBase);
        /// <summary>
        /// Gets the assembly associated with the specified tool type.
        /// </summary>
        /// <param name="tool">The Type of the tool</param>
        /// <returns>The Assembly containing the tool</returns>
        Assembly GetAssembly(Type tool);
        /// <summary>
        /// Generates a new GUID for the provided assembly.
        /// </summary>
        /// <param name="assembly">The Assembly to use for GUID generation</param>
        /// <returns>A new GUID</returns>
        Guid GenerateNewGuid(Assembly assembly);
        /// <summary>
        /// Encodes the provided HTML string.
        /// </summary>
        /// <param name="description">The HTML description to encode</param>
        /// <returns>The encoded HTML string</returns>
        string HtmlEncode(string description);
        /// <summary>
        /// Localizes the specified key using the tool base resources.
        /// </summary>
        /// <param name="key">The resource key to localize</param>
        /// <param name="toolBase">The assembly of the tool base holding the resources</param>
        /// <returns>The localized string</returns>
        string ToolLocalize(string key, Assembly toolBase);
        /// <summary>
        /// Gets the application data path for the specified serial number and BIOS version.
        /// </summary>
        /// <param name="serialNumber">The device serial number</param>
        /// <param name="biosVersion">The BIOS version string</param>
        /// <returns>The full application data path</returns>
        string AppDataPath(string serialNumber, string biosVersion);
    }
    /// <summary>
    /// IPlatformInfo interface provides information about platform capabilities and features.
    /// </summary>
    public interface IPlatformInfo
    {
        /// <summary>
        /// Gets a value indicating whether the platform supports BIOS flashing.
        /// </summary>
        bool SupportsBiosFlash { get; }
        /// <summary>
        /// Gets a value indicating whether the platform supports battery monitoring.
        /// </summary>
        bool SupportsBattery { get; }
    }
    /// <summary>
    /// IPlatform interface provides comprehensive platform information and operations combining context and information capabilities.
    /// </summary>
    /// <remarks>
    /// Stride and all of its predecessors should do UseStructAssemblyInfo=True
    /// This will change GenerateNewGuid from "public Guid GenerateNewGuid()" to "public Guid GenerateNewGuid(Assembly assembly)"
    /// This will change GetAssemblyVersion from "public new string GetAssemblyVersion()" to "public string GetAssemblyVersion(Type type)"
    /// DLL projects relying on this Interface will need to update and fix issues
    /// </remarks>
    public interface IPlatform : IPlatformContext
    {
        /// <summary>
        /// Checks if a system service is running.
        /// </summary>
        /// <param name="serviceName">The name of the service</param>
        /// <returns>True if the service is running, otherwise false</returns>
        bool ServiceIsRunning(string serviceName);
        /// <summary>
        /// Gets or sets the language to use for localization.
        /// </summary>
        string Language { get; set; }
        /// <summary>
        /// Schedules a system restart after the next reboot.
        /// </summary>
        void ScheduleRestartAfterReboot();
        /// <summary>
        /// Gets the current program version.
        /// </summary>
        /// <returns>The program version as a string</returns>
        string GetVersion();
        /// <summary>
        /// Gets the current program name.
        /// </summary>
        /// <returns>The program name as a string</returns>
        string GetProgramName();
        /// <summary>
        /// Reboots the system after an optional delay.
        /// </summary>
        /// <param name="delay">The delay before reboot. Defaults to 0</param>
        void Reboot(TimeSpan delay = default);

        /// <summary>
        /// Generates a log file name based on the specified parameters.
        /// </summary>
        /// <param name="cso">The commercial sales organization</param>
        /// <param name="ext">The file extension</param>
        /// <returns>The generated log file name</returns>
        string GetLogFileName(string cso, string ext);
        /// <summary>
        /// Writes a log file with the specified content and parameters.
        /// </summary>
        /// <param name="log">The log content</param>
        /// <param name="cso">The commercial sales organization</param>
        /// <param name="serialNumber">The device serial number</param>
        /// <param name="biosVersion">The BIOS version</param>
        /// <param name="ext">The file extension</param>
        /// <returns>True if the log file was written successfully, otherwise false</returns>
        bool WriteLogFile(string log, string cso, string serialNumber, string biosVersion, string ext);
        /// <summary>
        /// Gets the full path for a log file with the specified parameters.
        /// </summary>
        /// <param name="cso">The commercial sales organization</param>
        /// <param name="serialNumber">The device serial number</param>
        /// <param name="biosVersion">The BIOS version</param>
        /// <param name="extension">The file extension</param>
        /// <returns>The full log file path</returns>
        string GetFullLogPath(string cso, string serialNumber, string biosVersion, string extension);
        /// <summary>
        /// Localizes a string using Microsoft DLR API.
        /// </summary>
        /// <param name="key">The resource key to localize</param>
        /// <param name="resourceAssembly">The assembly containing the resources</param>
        /// <returns>The localized string</returns>
        string Localize(string key, Assembly resourceAssembly);
        /// <summary>
        /// Localizes a string using Microsoft DLR API and formats it as HTML.
        /// </summary>
        /// <param name="key">The resource key to localize</param>
        /// <param name="resourceAssembly">The assembly containing the resources</param>
        /// <returns>The localized and HTML-formatted string</returns>
        string HTMLLocalize(string key, Assembly resourceAssembly);
        /// <summary>
        /// Extracts an embedded resource file from an assembly.
        /// </summary>
        /// <param name="a">The assembly containing the resource</param>
        /// <param name="file">The resource file name</param>
        /// <returns>The path to the extracted file, or null if the resource is not found</returns>
        string ExtractResource(Assembly a, string file);

        /// <summary>
        /// Only a getter is declared, so consumers can query elevation but never change it through
        /// IPlatform. IPlatform extends IPlatformContext, so an implementer of this member must
        /// also provide Shutdown, Sleep, AppDataPath and the other context members.
        /// </summary>
        bool UserIsAdministrator { get; }
    }
}
