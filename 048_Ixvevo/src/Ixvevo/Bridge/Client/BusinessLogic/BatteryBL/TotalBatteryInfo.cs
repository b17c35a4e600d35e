/*
 * Groups the properties, result and variables of one battery diagnostic run into a single struct.
 * The constructor stores each of its three arguments in the public field of matching type, with no
 * checks or conversion.
 */
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    public struct TotalBatteryInfo
    {
        public BatteryDiagnosticProperties BatteryDiagnosticProperties;
        public BatteryTestResult BatteryDiagnosticResult;
        public BatteryDiagnosticVariables BatteryDiagnosticVariables;

        public TotalBatteryInfo(BatteryDiagnosticProperties batteryDiagnosticProperties, BatteryTestResult batteryDiagnosticResult,BatteryDiagnosticVariables batteryDiagnosticVariables)
        {
            BatteryDiagnosticProperties = batteryDiagnosticProperties;
            BatteryDiagnosticResult = batteryDiagnosticResult;
            BatteryDiagnosticVariables = batteryDiagnosticVariables;
        }
    }
}
