/*
 * Holds the access point name and code that the wireless module diagnostic reads, kept inside a
 * Synced wrapper so the diagnostic reaches the data only through Borrow. The context either keeps
 * a wrapper handed in by the caller, wraps a given data object, or wraps a default object. The
 * diagnostic polls this shared data until it finds a non-empty name and then copies both fields.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    public class CDXNicWirelessModuleTestExecutionDataContext : ICDXExecutionDataContext<CDXNicWirelessModuleTestData>
    {
        /// <summary>
        /// Shared data borrowed by the diagnostic to read the wireless test parameters.
        /// </summary>
        private readonly Synced<CDXNicWirelessModuleTestData> sharedData; public Synced<CDXNicWirelessModuleTestData> SharedData => sharedData;

        /// <summary>
        /// Keeps the caller's wrapper as is, so caller and diagnostic work on the same wrapped
        /// instance.
        /// </summary>
        public CDXNicWirelessModuleTestExecutionDataContext(Synced<CDXNicWirelessModuleTestData> sharedData)
        {
            this.sharedData = sharedData;
        }
        /// <summary>
        /// Wraps the given data object in a new Synced wrapper owned by this context.
        /// </summary>
        public CDXNicWirelessModuleTestExecutionDataContext(CDXNicWirelessModuleTestData sharedData)
        {
            this.sharedData = new Synced<CDXNicWirelessModuleTestData>(sharedData);
        }

        public CDXNicWirelessModuleTestExecutionDataContext()
        {
            this.sharedData = new Synced<CDXNicWirelessModuleTestData>(new CDXNicWirelessModuleTestData());
        }
    }
    public class CDXNicWirelessModuleTestData : ICDXData
    {
        public string WifiName;
        public string WifiCode;


        public CDXNicWirelessModuleTestData(string wifiName, string wifiCode)
        {
            this.WifiName = wifiName;
            this.WifiCode = wifiCode;
        }

        /// <summary>
        /// Both fields get the skip placeholder resource, which the module diagnostic then sees in
        /// place of a user-supplied name and code.
        /// </summary>
        public CDXNicWirelessModuleTestData()
        {
            this.WifiName = AppResources.CDXDataTestParamSkip;
            this.WifiCode = AppResources.CDXDataTestParamSkip;

        }
    }
}
