/*
 * Holds an error description from a CPU task for logging: FromCPUTaskResponse keeps a non-empty
 * description and otherwise builds an instance with an empty one, and CDXCPUExecutionDataContext
 * wraps such an object in a Utilities.Synced holder as shared execution data.
 */
using System.Collections.Generic;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Data
{
    public class CDXCPUData : ICDXData
    {
        string _errorDescription;

        public CDXCPUData(IDeviceIdentifier deviceItem, string errorDescription)
        {
            _errorDescription = errorDescription;
        }

        public CDXCPUData()
        {
            _errorDescription = string.Empty;
        }

        public static CDXCPUData FromCPUTaskResponse(
            string description,
            IDeviceIdentifier item)
        {

            // Null and empty descriptions both lead to the parameterless constructor.
            if (description != string.Empty && description != null)
            {
                return new CDXCPUData(item, description);
            }

            return new CDXCPUData();
        }

        /// <summary>
        /// Returns one line holding the description, an empty string for the default instance; only
        /// a null description passed straight to the constructor gives an empty list.
        /// </summary>
        public List<string> ToLogData()
        {
            List<string> result = new List<string>();

            if (_errorDescription != null)
            {
                result.Add(_errorDescription);
            }

            return result;
        }
    }

    public class CDXCPUExecutionDataContext : ICDXExecutionDataContext<CDXCPUData>
    {
        readonly Utilities.Synced<CDXCPUData> sharedData;
        public Utilities.Synced<CDXCPUData> SharedData { get => sharedData; }

        public CDXCPUExecutionDataContext(Utilities.Synced<CDXCPUData> sharedData)
        {
            this.sharedData = sharedData;
        }

        public CDXCPUExecutionDataContext()
            : this(new Utilities.Synced<CDXCPUData>(CDXCPUData.FromCPUTaskResponse(null, new UnSpecifiedDeviceIdentifer())))
        { }
    }
}
