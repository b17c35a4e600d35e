using System;
using System.IO;
using System.Linq;
using System.Management;
using ToolFrameworkPackage;
using Xunit;

// Some tests point the WMI stand-in at another machine description through its environment
// variable, which the whole process shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wmi.Tests
{
    internal static class Machine
    {
        /// <summary>
        /// The SMBIOS table of the described machine, read the way the host reads it (root\WMI
        /// MSSmBios_RawSMBiosTables). The program's own Smbios(WmiHandler) names that class through
        /// the hidden ResourceStrings table, so the table is handed to its parser here.
        /// </summary>
        internal static Smbios Smbios(WmiHandler wmi)
        {
            PropertyDataCollection table = wmi.GetWMIProperties("MSSmBios_RawSMBiosTables").First();
            return new Smbios(Convert.ToInt32(table["SmbiosMajorVersion"].Value), Convert.ToInt32(table["SmbiosMinorVersion"].Value), (byte[])table["SMBiosData"].Value);
        }

        /// <summary>
        /// Runs a test against the described machine changed by edit (the machine.json text).
        /// </summary>
        internal static void With(Func<string, string> edit, Action test)
        {
            string original = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "machine.json"));
            string path = Path.Combine(Path.GetTempPath(), "wmi-machine-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(path, edit(original));
            Environment.SetEnvironmentVariable("WMI_MACHINE_DESCRIPTION", path);
            try
            {
                test();
            }
            finally
            {
                Environment.SetEnvironmentVariable("WMI_MACHINE_DESCRIPTION", null);
                File.Delete(path);
            }
        }
    }
}
