/*
 * Builds the current battery list and writes it into the shared battery data object only when it
 * differs from what that object already holds. DoDiscovery first asks BatteriesSupported whether
 * to run at all. It then reads the SMBIOS portable-battery entries and the WMI reserved-capacity
 * rows, numbers both lists from 1, and copies the SMBIOS details onto the WMI entry with the same
 * number. When nothing is found, not-present placeholders named from batteryNames are stored
 * instead. All work is synchronous, and the returned task is always already completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading.Tasks;

namespace ToolFrameworkPackage.HardwareDiscovery
{
    /// <summary>
    /// Battery Discovery from native discovery data.
    /// </summary>
    public class BatteryDiscovery : IHWDiscoverer
    {
        /// <summary>
        /// List of battery information from native discovery data.
        /// </summary>
        public HardwareData<IBattery> Batteries { get; private set; }

        /// <summary>
        /// Language independent system information <remarks> SystemInformation </remarks>.
        /// </summary>
        private ISystemInformation SystemInformation { get; }

        /// <summary>
        /// SMBIOS Data from Windows.
        /// </summary>        
        private Smbios SmbiosTable { get; }

        /// <summary>
        /// WMI Handler class for detailed query
        /// </summary>
        private WmiHandler Wmi { get; }


        /// <summary>
        /// Display names for placeholder batteries, keyed by the same 1-based instance numbers used
        /// for real batteries; only numbers 1 to 3 have a name.
        /// </summary>
        private readonly Dictionary<int, string> batteryNames = new Dictionary<int, string>
        {
            { 1, "Primary Battery" },
            { 2, "Secondary Battery" },
            { 3, "Tertiary Battery" }
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="BatteryDiscovery"/> class.
        /// </summary>
        /// <param name="batteries">Battery data structure built in <see cref="NativeDiscoveryTool"/></param>
        /// <param name="systemInformation">Language independent system information <remarks> SystemInformation </remarks></param>
        /// <param name="smBiosTable">SMBIOS Data from Windows.</param>
        public BatteryDiscovery(HardwareData<IBattery> batteries, ISystemInformation systemInformation, Smbios smBiosTable, WmiHandler wmi)
        {
            this.Batteries = batteries;
            this.SystemInformation = systemInformation;
            this.SmbiosTable = smBiosTable;
            this.Wmi = wmi;
        }

        /// <summary>
        /// Retrieved discovered Battery information.
        /// </summary>
        /// <returns>A completed task.</returns>
        public Task DoDiscovery()
        {
            // Returning here leaves the stored list untouched, so earlier results survive when no
            // battery is expected.
            if (this.BatteriesSupported == 0) return Task.CompletedTask;
            // The inner WmiBatteries() call runs the WMI query and the outer one turns its rows
            // into numbered batteries. The merge returns the WMI dictionary, so a battery seen
            // only in SMBIOS is dropped, and one seen only in WMI keeps its chemistry and location
            // without SMBIOS details.
            var initial = GenerateDummyBatteryList(this.SmbiosBatteries, this.WmiBatteries(this.WmiBatteries()));

            var actual = initial;
            if (this.SystemInformation.IsPerseus)
            {
                // On these systems only instance 1 is kept, so a second detected battery is never
                // reported.
                actual = initial.Where(kvp => kvp.Key == 1).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            }

            if (actual.Count > 0)
            {
                // The test runs in both directions, so an update happens when a new battery has no
                // Compare match among the stored ones or a stored battery has no match among the
                // new ones. Duplicates are not counted, so lists that differ only in how many
                // times an equal entry repeats count as the same.
                if (!actual.Values.All(x => this.Batteries.Data.Any(y => x.Compare(y))) || !this.Batteries.Data.All(x => actual.Values.Any(y => x.Compare(y))))
                {
                    Batteries.UpdateData(actual.Values.ToList());
                }
            }
            else
            {
                // Reached when no battery was found; the not-present placeholders for the
                // supported battery count replace the stored list when they differ from it.
                var actualExpected = this.GenerateDummyBatteryList(this.BatteriesSupported);
                var expected = actualExpected.Values.ToList();
                if (!expected.All(x => Batteries.Data.Any(y => x.Compare(y))) || !Batteries.Data.All(x => expected.Any(y => x.Compare(y))))
                {
                    Batteries.UpdateData(expected);
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Pairs entries purely by position number: the nth SMBIOS battery lands on the nth WMI
        /// record after sorting. For each pair, the SMBIOS name, location, manufacturer, serial,
        /// capacity, voltage and chemistry overwrite the WMI values, so the WMI chemistry survives
        /// only where SMBIOS has no matching entry.
        /// </summary>
        private static Dictionary<int, IBattery> GenerateDummyBatteryList(Dictionary<int, IBattery> initial, Dictionary<int, IBattery> replacement)
        {
            foreach (var d in initial.Values)
            {
                if (replacement.ContainsKey(d.InstanceId))
                {
                    replacement[d.InstanceId].DeviceName = d.DeviceName;
                    replacement[d.InstanceId].Location = d.Location;
                    replacement[d.InstanceId].Manufacturer = d.Manufacturer;
                    replacement[d.InstanceId].SerialNumber = d.SerialNumber;
                    replacement[d.InstanceId].Capacity = d.Capacity;
                    replacement[d.InstanceId].Voltage = d.Voltage;
                    replacement[d.InstanceId].Chemistry = d.Chemistry;
                }
            }
            return replacement;
        }

        /// <summary>
        /// Each read rebuilds the dictionary from the SMBIOS table, numbering entries 1, 2, 3 in
        /// table order and marking all of them present.
        /// </summary>
        private Dictionary<int, IBattery> SmbiosBatteries
        {
            get
            {
                Dictionary<int, IBattery> initial = new Dictionary<int, IBattery>();
                int instance = 1;
                foreach (Smbios.PortableBattery b in SmbiosTable.PortableBatteries)
                {
                    IBattery d = new Battery
                    {
                        Location = b.Location,
                        DeviceName = b.DeviceName,
                        Manufacturer = b.Manufacturer,
                        Chemistry = b.Chemistry,
                        SerialNumber = b.SerialNumber,
                        IsPresent = true,
                        InstanceId = instance
                    };

                    // Capacity and voltage are set only when SMBIOS supplies them; otherwise they
                    // keep the Battery defaults.
                    if (b.ComputedCapacity != null)
                    {
                        d.Capacity = b.ComputedCapacity.Value;
                    }

                    if (b.DesignVoltage != null)
                    {
                        d.Voltage = (uint)b.DesignVoltage.Value;
                    }

                    initial.Add(d.InstanceId, d);
                    instance++;
                }

                return initial;
            }
        }

        /// <summary>
        /// Yields at most 1: tablets and Perseus systems expect a battery even when SMBIOS lists
        /// none, and other systems expect one only if SMBIOS lists at least one.
        /// </summary>
        private int BatteriesSupported
        {
            get
            {
                if (this.SystemInformation.HpProductFamily.ComputerType == HPComputerType.Tablet) return 1;

                if (this.SystemInformation.IsPerseus) return 1;

                if (this.SmbiosTable.PortableBatteries.Count > 0) return 1;

                return 0;
            }
        }

        /// <summary>
        /// Builds `count` not-present placeholders numbered from 1. A number with no name in
        /// batteryNames throws on lookup and the catch skips it, so count 5 still yields only
        /// entries 1 to 3.
        /// </summary>
        private Dictionary<int, IBattery> GenerateDummyBatteryList(int count)
        {
            Dictionary<int, IBattery> batteries = new Dictionary<int, IBattery>();
            for (int i = 1; i <= count; i++)
            {
                try
                {
                    Battery b = new Battery { DeviceName = batteryNames[i], InstanceId = i, IsPresent = false };
                    batteries.Add(b.InstanceId, b);
                }
                catch
                {

                }
            }

            return batteries;
        }
        /// <summary>
        /// Obtains Instance 1 from the input string
        /// </summary>
        /// <param name="instanceName">MSFT_BatteryStatus\ACPI\PNP0C0A\1_0</param>
        /// <returns>int value of instance</returns>
        private int GetInstance(string instanceName)
        {
            // Names without this prefix sort as 0; OrderBy is stable, so such records keep their
            // query order.
            if (!instanceName.StartsWith("MSFT_BatteryStatus")) return 0;
            int result = 0;
            try
            {
                // For "MSFT_BatteryStatus\ACPI\PNP0C0A\1_0", the text after the last backslash is
                // "1_0" and the part before the first underscore is "1", giving 1. Text that
                // cannot be parsed leaves the result at 0.
                result = Convert.ToInt32(instanceName.Split('\\').Last().Split('_').First());
            }
            catch { }

            return result;
        }

        private Dictionary<int, IBattery> WmiBatteries(List<WmiBatteryRecord> wmiData)
        {
            Dictionary<int, IBattery> result = new Dictionary<int, IBattery>();
            if (wmiData == null || wmiData.Count < 1) return result;
            // The parsed number only sets the order. The InstanceId assigned below is the running
            // counter k, so gaps such as 1 and 3 become 1 and 2.
            var enumerated = wmiData.OrderBy(x => this.GetInstance(x));

            int k = 1;
            foreach (var bd in enumerated)
            {
                IBattery b = new Battery
                {
                    Chemistry = new string(BitConverter.GetBytes(bd.Chemistry).Select(x => (char)x).ToArray()).ToUpper(),
                    InstanceId = k,
                    IsPresent = true,
                    Location = bd.InstanceName
                };

                result.Add(b.InstanceId, b);
                k++;
            }
            return result;
        }

        private List<WmiBatteryRecord> WmiBatteries()
        {
            List<WmiBatteryRecord> wmiData = new List<WmiBatteryRecord>();
            foreach (PropertyDataCollection ch in this.Wmi.GetWMIProperties("SELECT * FROM MSSmBios_BatteryReservedCapacityInformation"))
            {
                WmiBatteryRecord data = new WmiBatteryRecord();
                try
                {
                    // A row whose Chemistry cannot be converted throws and is skipped, while a
                    // missing InstanceName becomes an empty string.
                    data.Chemistry = Convert.ToUInt32(ch["Chemistry"].Value);
                    data.InstanceName = ch["InstanceName"]?.Value?.ToString() ?? String.Empty;
                    wmiData.Add(data);
                }
                catch { continue; }
            }

            return wmiData;
        }

        private int GetInstance(WmiBatteryRecord b)
        {
            return this.GetInstance(b.InstanceName);
        }

        private class WmiBatteryRecord
        {
            public UInt32 Chemistry { get; set; }
            public string InstanceName { get; set; } = String.Empty;
        }
    }
}
