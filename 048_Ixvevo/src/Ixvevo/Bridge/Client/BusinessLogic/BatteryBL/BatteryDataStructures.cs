/*
 * Three public structs with public fields carry battery readings. BatteryData gathers presence,
 * charge and alarm flags, capacities, identification strings and a test result.
 * BatteryDesignPackInfo holds a design voltage, an upper and lower voltage and a current.
 * BatteryInfo holds signed 16-bit measurements and an intelligent-charging flag. Because these are
 * structs, assignment copies every field. Their string fields start as null and their numeric
 * fields as zero.
 */
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Constants;
using System;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    public struct BatteryData
    {
        public bool Present;
        public int WarrantyLength;
        public int CalibrationType;
        public bool ChargeTempOk;
        public bool ChargeTest;
        public int ChargeCapacity;
        public bool TempAlarm;
        public bool DeepDischarge;
        public bool FullCharge;
        public bool FullChargeStatus;
        public bool BatteryCharge;
        public int DesignCycleCount;
        public bool LowVoltageDisable;
        public string Manufacturer;
        public string SerialNumber;
        public string CTLabel;
        public int RemainingCapacity;
        public int TestResult;
    }

    public struct BatteryDesignPackInfo
    {
        public UInt16 DesignVoltage;
        public double UpperVoltage;
        public double LowerVoltage;
        public UInt16 Current;
    }

    public struct BatteryInfo
    {
        public Int16 CellVoltage1;
        public Int16 CellVoltage2;
        public Int16 CellVoltage3;
        public Int16 CellVoltage4;
        public Int16 Current;
        public Int16 CycleCount;
        public Int16 DesignCapacity;
        public Int16 DesignVoltage;
        public Int16 FullChargeCapacity;
        public Int16 MaxError;
        public Int16 StatusWord;
        public Int16 Temperature;
        public Int16 Voltage;
        public bool IntelligentCharging;
    }
}
