/*
 * Holds the address and timeout for one NIC ping; without arguments it uses a fixed default
 * address and a timeout of 5.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;

public class CDXNicPingData : ICDXData
{
    // Constructor with parameters
    public CDXNicPingData(string ipAddress, int timeOut)
    {
        IPAddress = ipAddress;
        TimeOut = timeOut;
    }
    public CDXNicPingData()
    {
        IPAddress="8.8.8.8";
        TimeOut=5;
    }

    public string IPAddress;
    public int TimeOut;
}
