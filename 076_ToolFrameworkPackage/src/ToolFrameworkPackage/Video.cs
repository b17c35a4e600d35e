/*
 * Holds a GPU device name and driver version as plain strings, both starting empty, and GroupName
 * returns the device name so entries can be grouped by it.
 */
using System.Windows;
using System.Management;
using System.ComponentModel;

namespace ToolFrameworkPackage
{
    public class Video
    {
        public string GroupName { get { return this.GPUDevice; } }

        [System.ComponentModel.Localizable(false)] public string GPUDevice { get; set; } = string.Empty;
        [System.ComponentModel.Localizable(false)] public string DriverVersion { get; set; } = string.Empty;

        public Video() { }
    }
}
