/*
 * Wraps the ping settings in a `Synced` container so the context exposes them as shared data
 * through `SharedData`. Callers can pass an existing `Synced` instance to share it, pass plain
 * settings to have them wrapped, or pass nothing and get default settings.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;

public class CDXNicPingExecutionDataContext : ICDXExecutionDataContext<CDXNicPingData>
{
    private readonly Synced<CDXNicPingData> sharedData;
    public Synced<CDXNicPingData> SharedData => sharedData;

    // Constructor
    public CDXNicPingExecutionDataContext(Synced<CDXNicPingData> sharedData)
    {
        this.sharedData = sharedData;
    }

    public CDXNicPingExecutionDataContext(CDXNicPingData sharedData)
    {
        this.sharedData = new Synced<CDXNicPingData>(sharedData);
    }

    public CDXNicPingExecutionDataContext()
    {
        this.sharedData = new Synced<CDXNicPingData>(new CDXNicPingData());
    }
}
