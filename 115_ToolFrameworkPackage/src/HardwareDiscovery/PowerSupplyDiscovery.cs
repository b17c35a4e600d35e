/*
 * Builds power-supply records from SMBIOS data, but only for desktop products, and publishes the
 * resulting list on both paths, empty for other products. Each SMBIOS power-supply entry is copied
 * field by field. An entry is kept when it is present or belongs to a redundancy group.
 */
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage.HardwareDiscovery;

public class PowerSupplyDiscovery : IHWDiscoverer
{
    public HardwareData<PowerSupply> PowerSupply { get; private set; }
    private Smbios SmbiosTable;

    public PowerSupplyDiscovery(HardwareData<PowerSupply> powerSupply, Smbios smbios)
    {
        PowerSupply = powerSupply;
        SmbiosTable = smbios;
    }

    public Task DoDiscovery()
    {
        List<PowerSupply> powerSupplies = new List<PowerSupply>();
        // Non-desktop products publish an empty list and stop here.
        if (SmbiosTable.ProductId.ToLowerInvariant() != StringConstants.DESKTOP_PRODUCT_ID)
        {
            PowerSupply.UpdateData(powerSupplies);
            return Task.CompletedTask;
        }
        foreach (Smbios.PowerSupply smbios_psu in SmbiosTable.PowerSupplies)
        {
            // A nonzero power unit group marks the supply as redundant. MaxPower goes through
            // Convert.ToUInt32, which throws on values outside the uint range.
            var powerSupply = new PowerSupply()
            {
                AssetTag = smbios_psu.AssetTag,
                DeviceName = smbios_psu.DeviceName,
                IsRedundant = smbios_psu.PowerUnitGroup != 0,
                Location = smbios_psu.Location,
                Manufacturer = smbios_psu.Manufacturer,
                Model = smbios_psu.Model,
                MaximumPowerCapacityWatts = Convert.ToUInt32(smbios_psu.MaxPower),
                Revision = smbios_psu.Revision,
                SerialNumber = smbios_psu.SerialNumber
            };
            // The first true flag wins, in this order: Ok, Unknown, NonCritical, Critical, Other.
            // If none is set, Status keeps its default.
            if (smbios_psu.Status.Ok) { powerSupply.Status = StringConstants.OK; }
            else if (smbios_psu.Status.Unknown) { powerSupply.Status = StringConstants.NA; }
            else if (smbios_psu.Status.NonCritical) { powerSupply.Status = StringConstants.NON_CRITICAL; }
            else if (smbios_psu.Status.Critical) { powerSupply.Status = StringConstants.CRITICAL; }
            else if (smbios_psu.Status.Other) { powerSupply.Status = StringConstants.OTHER; }
            powerSupply.IsPresent = smbios_psu.IsPresent;
            // Voltage range and supply type are set only for the wide-range and switching cases;
            // otherwise both keep their defaults.
            if (smbios_psu.InputVoltageRange.WideRange) { powerSupply.InputVoltageRange = StringConstants.WIDE_RANGE; }
            if (smbios_psu.SupplyType.Switching) { powerSupply.PowerSupplyType = StringConstants.SWITCHINGPOWER; }
            // Entries that are neither present nor redundant are dropped before the list is
            // published.
            if (powerSupply.IsPresent || powerSupply.IsRedundant)
            {
                powerSupplies.Add(powerSupply);
            }
        }

        PowerSupply.UpdateData(powerSupplies);
        return Task.CompletedTask;
    }
}
