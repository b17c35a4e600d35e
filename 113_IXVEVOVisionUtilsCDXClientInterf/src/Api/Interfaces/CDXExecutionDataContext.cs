/*
 * Wraps a Synced container of CDXEmptyData as an execution's shared data. The parameterless
 * constructor creates its own container, while the other shares the one passed in.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    public sealed class CDXExecutionDataContext : ICDXExecutionDataContext<CDXEmptyData>
    {
        private readonly Synced<CDXEmptyData> sharedData;
        public Synced<CDXEmptyData> SharedData => sharedData;

        public CDXExecutionDataContext(Synced<CDXEmptyData> sharedData)
        {
            this.sharedData = sharedData;
        }

        public CDXExecutionDataContext()
        {
            sharedData = new Synced<CDXEmptyData>(new());
        }
    }
}
