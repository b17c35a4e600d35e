/*
 * Holds one set of battery readings as plain public properties: fourteen ushort figures, three
 * strings and one bool. An instance is filled either all at once through the full constructor or
 * built empty and set property by property; nothing here checks or derives any value.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes
{
    public class BatteryDiagnosticProperties
    {
        /// <summary>
        /// All figures are ushort, so each one is limited to 0 to 65535 and cannot hold a negative
        /// value.
        /// </summary>
        public ushort m_designCapacity { get; set; }

        public ushort m_fullChargeCapacity { get; set; }

        public ushort m_remainingCapacity { get; set; }

        public ushort m_maxError { get; set; }

        public ushort m_cycleCount { get; set; }

        public ushort m_temperature { get; set; }

        public ushort m_voltage { get; set; }

        public ushort m_current { get; set; }

        public ushort m_designVoltage { get; set; }

        /// <summary>
        /// The three string properties start from the same ConstantCacheData value, which is what
        /// they keep after the parameterless constructor; the full constructor replaces them with
        /// its arguments, including null.
        /// </summary>
        public string m_manufacturer { get; set; } = ConstantCacheData.GetInstance().diags_c391c197;

        public ushort m_statusWord { get; set; }

        public ushort m_cellVoltage1 { get; set; }

        public ushort m_cellVoltage2 { get; set; }

        public ushort m_cellVoltage3 { get; set; }

        public ushort m_cellVoltage4 { get; set; }

        public bool m_intelligentCharging { get; set; }

        public string m_serialNumber { get; set; } = ConstantCacheData.GetInstance().diags_c391c197;

        public string m_cTLabel { get; set; } = ConstantCacheData.GetInstance().diags_c391c197;

        /// <summary>
        /// The argument order is not the declaration order: statusWord and the four cell voltages
        /// come before the three strings, and intelligentCharging comes last, so positional callers
        /// must follow this list.
        /// </summary>
        public BatteryDiagnosticProperties(ushort designCapacity,
            ushort fullChargeCapacity,
            ushort remainingCapacity,
            ushort maxError,
            ushort cycleCount,
            ushort temperature,
            ushort voltage,
            ushort current,
            ushort designVoltage,
            ushort statusWord,
            ushort cellVoltage1,
            ushort cellVoltage2,
            ushort cellVoltage3,
            ushort cellVoltage4,
            string manufacturer,
            string serialNumber,
            string cTLabel,
            bool intelligentCharging)
        {
            this.m_designCapacity = designCapacity;
            this.m_fullChargeCapacity = fullChargeCapacity;
            this.m_remainingCapacity = remainingCapacity;
            this.m_maxError = maxError;
            this.m_cycleCount = cycleCount;
            this.m_temperature = temperature;
            this.m_voltage = voltage;
            this.m_current = current;
            this.m_designVoltage = designVoltage;
            this.m_statusWord = statusWord;
            this.m_cellVoltage1 = cellVoltage1;
            this.m_cellVoltage2 = cellVoltage2;
            this.m_cellVoltage3 = cellVoltage3;
            this.m_cellVoltage4 = cellVoltage4;
            this.m_manufacturer = manufacturer;
            this.m_serialNumber = serialNumber;
            this.m_cTLabel = cTLabel;
            this.m_intelligentCharging = intelligentCharging;
        }

        /// <summary>
        /// Leaves the ushort properties at 0, the bool at false and the strings at their cached
        /// default.
        /// </summary>
        public BatteryDiagnosticProperties()
        {
            //do nothing
        }
    }
}
