using System;
using System.Reflection;
using System.Runtime.InteropServices;
using CDXCore.Interfaces;

namespace CDXCore.BaseClasses
{
    /// <summary>
    /// The running application (entry assembly name and version).
    /// </summary>
    public class AppMetaData : IAppMetaData
    {
        public string AppName { get; } = (Assembly.GetEntryAssembly() ?? typeof(AppMetaData).Assembly).GetName().Name;

        public string AppVersion { get; } = ((Assembly.GetEntryAssembly() ?? typeof(AppMetaData).Assembly).GetName().Version ?? new Version(1, 0)).ToString();
    }

    /// <summary>
    /// The machine, as far as the runtime reports it (the vendor fields come from firmware tables
    /// that are read on Windows only; elsewhere they stay empty).
    /// </summary>
    public class SystemInformation : ISystemInformation
    {
        public string Manufacturer { get; set; } = string.Empty;
        public string Model { get; set; } = string.Empty;
        public string SystemId { get; set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
        public string BiosVersion { get; set; } = string.Empty;
        public string OSVersion { get; set; } = RuntimeInformation.OSDescription;
        public string MachineName { get; set; } = Environment.MachineName;
    }
}
