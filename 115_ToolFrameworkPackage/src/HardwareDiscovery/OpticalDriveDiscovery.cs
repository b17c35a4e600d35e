/*
 * Reads every CD-ROM class drive from WMI into Odd records, adding a volume label and a
 * write-support flag, and puts the whole list into the store on every call without comparing it to
 * stored data. DoDiscovery walks the property collections returned by the WmiHandler. It looks up
 * each label through the logical-disk-to-partition associations and turns the Capabilities array
 * into a yes, no or unknown value.
 */
using System.Data;
using System.Management;
using ToolFrameworkPackage;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage.HardwareDiscovery
{
    public class OpticalDriveDiscovery : IHWDiscoverer
    {
        /// <summary>
        /// Capabilities code searched for in the WMI Capabilities array; its presence marks the
        /// drive as able to write.
        /// </summary>
        private const ushort CAPABILITIES_SUPPORTS_WRITING = 4;

        public HardwareData<Odd> OpticalDrive { get; private set; }
        private WmiHandler Wmi;

        public OpticalDriveDiscovery(HardwareData<Odd> opticalDrive, WmiHandler wmi)
        {
            OpticalDrive = opticalDrive;
            Wmi = wmi;
        }

        public Task DoDiscovery()
        {
            List<Odd> odds = new List<Odd>();
            var wmiCollection = Wmi.GetWMIProperties(StringConstants.WmiPath_Win32_CDROMDrive);
            foreach (PropertyDataCollection wmiProperties in wmiCollection)
            {
                var odd = new Odd();
                odd.Model = wmiProperties[StringConstants.WmiKey_Caption].Value?.ToString() ?? string.Empty;
                odd.DriveLetter = wmiProperties[StringConstants.WmiKey_Drive].Value?.ToString() ?? string.Empty;
                // The firmware version is taken from the OEMProductID property. Missing values
                // here become empty strings, not NOT_AVAILABLE.
                odd.FirmwareVersion = wmiProperties["OEMProductID"].Value?.ToString() ?? string.Empty;
                odd.SerialNumber = wmiProperties[StringConstants.WmiKey_SerialNumber].Value?.ToString() ?? string.Empty;
                // When the drive has no letter, the NOT_AVAILABLE text is used as the letter to
                // search for.
                odd.VolumeLabel = GetVolumeLabelFromDriveLetter(wmiProperties[StringConstants.WmiKey_Drive].Value?.ToString() ?? StringConstants.NOT_AVAILABLE);
                bool? writeSupport = GetCapabilitiesFromWmiProperty(wmiProperties["Capabilities"].Value);
                if (writeSupport != null)
                {
                    // Boolean ToString stores True or False; a null result stores NOT_AVAILABLE
                    // instead.
                    odd.WriteSupport = ((bool)writeSupport).ToString();
                }
                else
                {
                    odd.WriteSupport = StringConstants.NOT_AVAILABLE;
                }
                odds.Add(odd);
            }
            OpticalDrive.UpdateData(odds);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Example: a Dependent value whose first quoted segment is E: gives DriverLetter E:, so a
        /// search for e: matches it. Rows with no quote give null and are skipped, and when nothing
        /// matches the result is NOT_AVAILABLE.
        /// </summary>
        private string GetVolumeLabelFromDriveLetter(string driveLetter)
        {
            var wmiCollection = Wmi.GetWMIProperties(StringConstants.WmiPath_LogicalDiskToPartition);
            // The drive letter quoted in Dependent is compared, ignoring case, against the drive
            // letter; the Caption of the first match becomes the label, lowercased.
            string volumeLabel = wmiCollection
                .Select(wmiProperties => new
                {
                    DriverLetter = wmiProperties[StringConstants.WmiKey_Dependent].Value?.ToString()?.Split('"').ElementAtOrDefault(1),
                    Label = wmiProperties["Caption"].Value?.ToString()?.ToLowerInvariant() ?? StringConstants.NOT_AVAILABLE
                })
                .Where(x => x.DriverLetter != null && x.DriverLetter.Equals(driveLetter, StringComparison.OrdinalIgnoreCase))
                .Select(x => x.Label)
                .FirstOrDefault() ?? StringConstants.NOT_AVAILABLE;
            return volumeLabel;
        }

        private string GetLetterDriveAssociatedWithDiskIndex(int driveIndex)
        {
            string lookup = (StringConstants.WmiPath_Win32_DiskDrive + driveIndex.ToString() + StringConstants.WmiPath_Win32_LogicalDiskToPartition).Replace(StringConstants.D_DoubleQuote, StringConstants.NOT_AVAILABLE).ToLowerInvariant();
            var wmiCollection = Wmi.GetWMIProperties(StringConstants.WmiPath_DiskDrive);
            string deviceId = wmiCollection
                .Select(wmiProperties => new
                {
                    Antecedent = wmiProperties["Antecedent"].Value?.ToString()?.Replace(StringConstants.D_DoubleQuote, StringConstants.NOT_AVAILABLE).ToLowerInvariant(),
                    Dependent = wmiProperties["Dependent"].Value?.ToString()?.Split('"')[1]
                })
                .Where(x => (x.Antecedent ?? StringConstants.NOT_AVAILABLE).Contains(lookup))
                .Select(x => x.Dependent)
                .FirstOrDefault() ?? StringConstants.NOT_AVAILABLE;
            return deviceId;
        }

        /// <summary>
        /// Gives null when WMI supplied no value and also when the value is not a sequence of
        /// ushort. Otherwise it reports whether the write code is in the sequence.
        /// </summary>
        private bool? GetCapabilitiesFromWmiProperty(object wmiProperty)
        {
            if (wmiProperty is null) { return null; }
            if (wmiProperty is IEnumerable<ushort> capabilities)
            {
                return capabilities.Contains(CAPABILITIES_SUPPORTS_WRITING);
            }
            return null;
        }
    }
}
