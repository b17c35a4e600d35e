/*
 * Keeps one shared instance, created when the class is first used, holding a battery-namespace
 * logger, a result log item and a list of three system ID constants. The constructor is private,
 * so GetInstance is the only way to reach it.
 */
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    public class BattData
    {
        /// <summary>
        /// A static initializer, so the logger setup in the constructor runs once per application
        /// domain.
        /// </summary>
        private static BattData moduleData = new BattData();
        public ILogger LogOut;
        public LogItem ResultItem;
        public List<string> NotApplicationARMSystemIDList = new List<string>() { ATC.SystemID_G10, ATC.SystemID_G11, ATC.SystemID_G12 };
        private BattData()
        {
            LogOut = new LoggerEngine(ATC.LogNamespaceBattery, LogHelper.LogFileNamePath(), RtnCdCDXBLBattery.Code);
            ResultItem = new LogItem();
            LogOut.SetLogFileName(ATC.LogName);
            LogOut.SetLogSeverity(-1);
        }

        public static BattData GetInstance()
        {
            return moduleData;
        }
    }
}
