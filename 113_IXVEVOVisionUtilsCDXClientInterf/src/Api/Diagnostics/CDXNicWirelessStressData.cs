/*
 * Holds the settings for a wireless NIC stress run: an access point name and code, an IP address,
 * a timeout and a stress duration. The parameterless constructor fills these with resource strings
 * and fixed numbers.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    public class CDXNicWirelessStressData : ICDXData
    {
        public string WifiName;
        public string WifiCode;
        public string IPAddress;
        public int TimeOut;
        public int StressTime;
        /// <summary>
        /// The constructor to initialize the wireless stress test data
        /// </summary>
        /// <param name="wifiName"></param>
        /// <param name="wifiCode"></param>
        /// <param name="ipAddress"></param>
        /// <param name="timeOut"></param>
        /// <param name="stressTime"></param>
        public CDXNicWirelessStressData(string wifiName, string wifiCode, string ipAddress,int timeOut, int stressTime)
        {
            WifiName = wifiName;
            WifiCode = wifiCode;
            IPAddress = ipAddress;
            TimeOut = timeOut;  
            StressTime = stressTime;
        }
        public CDXNicWirelessStressData()
        {
            // The stress diagnostic keeps polling until WifiName has a non-zero length, so a
            // default instance leaves that run waiting until someone sets a name.
            WifiName = Resources.EmptyString;
            WifiCode = Resources.EmptyString;
            IPAddress = Resources.CDXNicWirelessStressData_IPAddress;
            // The defaults are 10 for TimeOut and 30000 for StressTime. The stress diagnostic
            // reads only WifiName and WifiCode.
            TimeOut = 10;
            StressTime = 30000;
        }
    }
}
