/*
 * Collects network task failure details into log lines and attaches them to exceptions.
 * FromNetworkTaskResponse chooses between a populated instance and an empty default, ToLogData
 * flattens either one, and ThrowExceptionWithLogs uses both to build the log attached to a
 * CDXException. CDXNetworkExecutionDataContext wraps an instance in a Utilities.Synced holder.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using HPCDXTestsWrapperNIC;
using System.Collections.Generic;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Data
{
    public class CDXNetworkData : ICDXData
    {
        string _prefix;
        IDeviceIdentifier _deviceItem;
        string _errorDescription;

        public CDXNetworkData(IDeviceIdentifier deviceItem,
            string errorDescription)
        {
            // Only the populated instance gets this fixed controller prefix; the default one uses
            // an empty string.
            _prefix = "SINGLELSPCI\\Network Interface Controller";
            _deviceItem = deviceItem;
            _errorDescription = errorDescription;
        }

        public CDXNetworkData()
        {
            _prefix = string.Empty;
            _deviceItem = new UnSpecifiedDeviceIdentifer();
            _errorDescription = string.Empty;
        }

        public static CDXNetworkData FromNetworkTaskResponse(
            string description,
            IDeviceIdentifier item)
        {

            if (description != string.Empty && description != null)
            {
                return new CDXNetworkData(item, description);
            }

            return new CDXNetworkData();
        }

        /// <summary>
        /// Order is prefix, device ID, DUID, description, skipping null parts; the default instance
        /// still adds its empty prefix and description as empty lines.
        /// </summary>
        public List<string> ToLogData()
        {
            List<string> result = new List<string>();

            if (_prefix != null)
            {
                result.Add(_prefix);
            }
            
            if (_deviceItem?.DeviceID != null)
            {
                result.Add(_deviceItem.DeviceID);
            }
            
            if (_deviceItem?.DUID != null)
            {
                result.Add(_deviceItem.DUID);
            }

            if (_errorDescription != null)
            {
                result.Add(_errorDescription);
            }

            return result;
        }

        /// <summary>
        /// The exception's detail serves as the description, so an empty detail yields the default
        /// instance and the given item is not logged. The task response's error description is
        /// appended last when a response is given. Returns what WithLogs produces rather than
        /// throwing.
        /// </summary>
        public static CDXException ThrowExceptionWithLogs<CDXExceptionType>(CDXExceptionType exception, IDeviceIdentifier item, TaskResponse taskResponse = null) 
            where CDXExceptionType : CDXException
        {
            var logOutMsg = FromNetworkTaskResponse(
                exception.GetExceptionDetail(),
                item)
                .ToLogData();

            if (taskResponse != null)
            {
                logOutMsg.Add(taskResponse.ErrorDescription);
            }

            return exception.WithLogs(logOutMsg.ToArray());
        }
    }

    public class CDXNetworkExecutionDataContext : ICDXExecutionDataContext<CDXNetworkData>
    {
        readonly Utilities.Synced<CDXNetworkData> sharedData;
        public Utilities.Synced<CDXNetworkData> SharedData { get => sharedData; }

        public CDXNetworkExecutionDataContext(Utilities.Synced<CDXNetworkData> sharedData)
        {
            this.sharedData = sharedData;
        }

        public CDXNetworkExecutionDataContext()
            : this(new Utilities.Synced<CDXNetworkData>(CDXNetworkData.FromNetworkTaskResponse(null, new UnSpecifiedDeviceIdentifer())))
        { }
    }
}
