/*
 * Pairs one CDXNicWirelessStressData with a Synced wrapper, which is the object the stress
 * diagnostic polls and a caller can update. The constructors accept an existing wrapper, wrap a
 * given data object, or wrap a new default instance.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    public class CDXNicWirelessStressExecutionDataContext : ICDXExecutionDataContext<CDXNicWirelessStressData>
    {
        private readonly Synced<CDXNicWirelessStressData> sharedData;
        /// <inheritdoc/>
        public Synced<CDXNicWirelessStressData> SharedData => sharedData;
        /// <inheritdoc/>
        public CDXNicWirelessStressExecutionDataContext(Synced<CDXNicWirelessStressData> sharedData)
        {
            // The wrapper reference is stored as given, so the caller and this context share the
            // same Synced object. Changes the caller makes through it are seen by the diagnostic.
            this.sharedData = sharedData;
        }
        /// <inheritdoc/>
        public CDXNicWirelessStressExecutionDataContext(CDXNicWirelessStressData sharedData)
        {
            this.sharedData = new(sharedData);
        }
        /// <inheritdoc/>
        public CDXNicWirelessStressExecutionDataContext()
        {
            sharedData = new(new CDXNicWirelessStressData());
        }
    }
}
