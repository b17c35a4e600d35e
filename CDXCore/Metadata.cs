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
        public AppMetaData()
        {
        }

        /// <summary>
        /// Given names; a null one keeps the entry assembly's value.
        /// </summary>
        public AppMetaData(string appName, string appVersion, string appId, string publisher, string channel, string language)
        {
            AppName = appName ?? AppName;
            AppVersion = appVersion ?? AppVersion;
            AppId = appId ?? string.Empty;
            Publisher = publisher ?? string.Empty;
            Channel = channel ?? string.Empty;
            Language = language ?? string.Empty;
        }

        public string AppName { get; } = (Assembly.GetEntryAssembly() ?? typeof(AppMetaData).Assembly).GetName().Name;

        public string AppVersion { get; } = ((Assembly.GetEntryAssembly() ?? typeof(AppMetaData).Assembly).GetName().Version ?? new Version(1, 0)).ToString();

        public string AppId { get; } = string.Empty;
        public string Publisher { get; } = string.Empty;
        public string Channel { get; } = string.Empty;
        public string Language { get; } = string.Empty;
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
