/*
 * Builds and shapes CDX data contracts for storage diagnostics. It turns a device into a starting
 * contract, reads NVMe flags, adds a user-approval request, sends a contract through the CDX
 * connector and trims a finished contract for output. GetOutputData runs FillBasicProperties
 * first, which finds the device by DUID in the shared CDXCmnData scan list and attaches selected
 * named properties. It then hands the result to a per-test GetOutputData chosen by task name and
 * finally nulls the sections not returned. Logging and full return codes go through the shared
 * BLStorData instance.
 */
using System;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes;
using Ixvevo.Bridge.Client.SDKs;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.HW.Devices.Storage;
using IXVEVO.Vision.Models.CDX;
using Newtonsoft.Json;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using StorageStatusCodes;
using DriveType = StorageStatusCodes.DriveType;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
  public class HDDSharedDiagnostic
  {
    /// <summary>
    /// Both message fields take code.ErrorDescription, the end time is the current UTC time and
    /// SolutionType is always Unknown. A TestID that does not parse as a GUID, for example "abc",
    /// gives Guid.Empty.
    /// </summary>
    public static StorageTaskResponse BuildStorageTaskResponse(CDXDataContract inComing, DateTime startTime, ReturnCode code, StorageStatusId statusId)
    {
      Guid temp = new Guid();
      return new StorageTaskResponse(inComing.CoreData.TaskName, code.ErrorDescription, code.ErrorDescription, startTime, DateTime.UtcNow, Guid.TryParse(inComing.CoreData.TestID, out temp) ? temp : Guid.Empty, inComing.CoreData.TestVersion, statusId, code.CodeAsInt, SolutionType.Unknown);
    }
    /// <summary>
    /// This method converts a given device to CDX Contract 
    /// </summary>
    /// <param name="device"> Device item</param>
    /// <param name="taskName">Holds the Name of the Diagnostic being run</param>
    /// <returns>Returns CDX Contract</returns>
    public static CDXDataContract ConvertToTestInputData(IDeviceItem device, string taskName)
    {
      // Sets status and diagnostic name but leaves StateInfo as the device conversion produced it,
      // unlike GetStartingContract, which also resets state and component data.
      CDXDataContract ret = device.ConvertToCDXModel();
      ret.CoreData.TaskName = taskName;      
      ret.CoreData.Status = DIAG_STATUS.STARTING;      
      ret.CoreData.DiagnosticInfo = new DiagnosticInfo();
      ret.CoreData.DiagnosticInfo.DiagnosticName = ret.CoreData.TaskName;
      return ret;
    }
    /// <summary>
    /// This method checks whether the drive of the given contract is an NVMe drive
    /// </summary>
    /// <param name="inComing"> Contact with Device Data</param>
    /// <returns>Returns true if the drive is NVMe</returns>
    public static bool DriveIsNVMe(CDXDataContract inComing)
    {
      bool ret = false;
      // If DeviceInfo, StorageData or di is null, the lifted comparison of a null int? against the
      // enum value is false, so a contract without drive data reports not NVMe.
      if (inComing.CoreData.DeviceInfo?.StorageData?.di?.DriveType == (int)DriveType.DRIVETYPE_IS_NVME) 
      {
        ret = true;
      }
      return ret;
    }
    public static bool IsNVMeDSTSupported(CDXDataContract inComing)
    {
      bool ret = false;
      // The same null chain applies here, and only the exact CDXCmnData.BOOL_TRUE value counts as
      // supported.
      if (inComing.CoreData.DeviceInfo?.StorageData?.IsNVMeDSTSupport == CDXCmnData.BOOL_TRUE) 
      {
        ret = true;
      }
      return ret;
    }
    /// <summary>
    /// This method sets the approval request on UIRendering of the CDXContract
    /// </summary>
    /// <param name="inComing"> Contact with Device Data</param>
    /// <returns>Returns CDX Contract</returns>
    public static CDXDataContract SetUserApprovalRequest(CDXDataContract inComing)
    {
      // Only UIRendering is created on demand. StateInfo must already exist, or setting the state
      // below throws.
      if (inComing.CoreData.UIRendering == null)
      {
        inComing.CoreData.UIRendering = new UIRender();
      }
      inComing.CoreData.StateInfo.State = DIAG_STATE.WAITING;
      inComing.CoreData.UIRendering.Request = UIRendering.USER_APPROVAL;
      inComing.CoreData.Result = DIAG_RESULT.INVALID;
      inComing.CoreData.ReturnMessage = StorageBLMessages.SENDING_APPROVAL_REQUEST;
      // The task name is used only when Requestor is exactly empty. A null Requestor is kept, and
      // Recipient then becomes null too.
      if (inComing.CoreData.UIRendering.Requestor == string.Empty)
      {
        inComing.CoreData.UIRendering.Requestor = inComing.CoreData.TaskName;
      }

      // Recipient mirrors Requestor, so the approval reply is addressed back to whoever made the
      // request.
      inComing.CoreData.UIRendering.Recipient = inComing.CoreData.UIRendering.Requestor;

      UIParameter uiParApprove = new UIParameter();
      uiParApprove.ActionName = UIRendering.USER_APPROVE_ACTION;
      uiParApprove.Label = Labels.USER_APPROVE_ACTION;
      uiParApprove.Type = TYPE.ACTION;
      // The approve action is added before the decline action, which fixes their order in the
      // parameter list.
      inComing.CoreData.UIRendering.AddParameter(uiParApprove);

      UIParameter uiParDecline = new UIParameter();
      uiParDecline.ActionName = UIRendering.USER_DECLINE_ACTION;
      uiParDecline.Label = Labels.USER_DECLINE_ACTION;
      uiParDecline.Type = TYPE.ACTION;
      inComing.CoreData.UIRendering.AddParameter(uiParDecline);
      // The return code is built from info severity with no subcomponent, because a pending
      // approval request is not an error.
      inComing.CoreData.ReturnCode = BLStorData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.HpcLogInfo, (int)STORAGE_SUBCOMPONENTS.SCID_NONE);
      return inComing;
    }
    /// <summary>
    /// This method returns a CDX Contract in starting state
    /// </summary>
    /// <param name="inComingDeviceContract"> Contact with Device Data</param>
    /// <param name="taskName">Holds the Name of the Diagnostic being run</param>
    /// <returns>Returns CDX Contract</returns>
    public static CDXDataContract GetStartingContract(CDXDataContract inComingDeviceContract, string taskName)
    {
      // StateInfo and DiagnosticInfo are replaced with fresh objects, so any state or diagnostic
      // data on the incoming contract is not carried into the starting contract.
      CDXDataContract ret = new CDXDataContract(inComingDeviceContract);
      ret.CoreData.TaskName = taskName;
      ret.CoreData.Status = DIAG_STATUS.STARTING;
      ret.CoreData.StateInfo = new StateInfo();
      ret.CoreData.StateInfo.State = DIAG_STATE.DETECT_STARTING;
      ret.CoreData.DiagnosticInfo = new DiagnosticInfo();
      ret.CoreData.DiagnosticInfo.DiagnosticName = ret.CoreData.TaskName;
      ret.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = DIAG_CMPNT_TYPE.DIAG_CMPNT_1A;
      ret.CoreData.DiagnosticInfo.DiagnosticComponent = Components.STORAGE;
      return ret;
    }
    /// <summary>
    /// This method handles the functionality to filter the Test Specific 
    /// information before returning the CDX Contract as outgoing
    /// </summary>
    /// <param name="inComing"> Contact with Device Data</param>
    /// <returns>Returns CDX Contract</returns>
    public static CDXDataContract GetOutputData(CDXDataContract inComing)
    {
      // Basic properties are attached before the task-specific GetOutputData runs, so each
      // per-test filter sees the device properties. Task names not matched by the switch keep the
      // contract from FillBasicProperties unchanged.
      CDXDataContract ret = new CDXDataContract(FillBasicProperties(inComing));
      switch (ret.CoreData.TaskName)
      {
        case StorageTestLabelDescriptions.FREEFALL_SHORT_LABEL:
          ret = new CDXDataContract(ATAFirmwareShortTestDiagnostic.GetOutputData(ret));
          break;
        case StorageTestLabelDescriptions.ATA_FREEFALL_EVENT_LOG_LABEL:
          ret = new CDXDataContract(ATAFirmwareExTestDiagnostic.GetOutputData(ret));
          break;
        case StorageTestLabelDescriptions.DISK_READ_VERIFY_LABEL:
          ret = new CDXDataContract(DiskReadVerifyTestDiagnostic.GetOutputData(ret));
          break;
        case StorageTestLabelDescriptions.SATA_SMART_LABEL:
          ret = new CDXDataContract(SATASmartTestDiagnostic.GetOutputData(ret));
          break;
        case StorageTestLabelDescriptions.SMART_HEALTH_STATUS_LABEL:
          ret = new CDXDataContract(SmartHealthStatusTestDiagnostic.GetOutputData(ret));
          break;
      }
      // Remove CDX PartA because not needed:
      ret.CoreData.DeviceInfo.StorageData = null;
      // These removals follow the switch, so they apply to every task name. DeviceInfo itself
      // stays, keeping DUID and the DevProperties filled above.
      ret.CoreData.UIRendering = null;
      ret.CoreData.StateInfo = null;
      ret.CoreData.TaskArguments = null;
      ret.CoreData.DiagnosticInfo = null;
      ret.CoreData.EventLoggerData = null;
      ret.CoreData.SoftwareInfo = null;
      return ret;
    }
    /// <summary>
    /// This method fills the base properties that are needed for all tests to complete.
    /// </summary>
    /// <param name="inComing"> Incoming CDX Contract</param>
    /// <returns>Returns CDX Contract</returns>
    public static CDXDataContract FillBasicProperties(CDXDataContract inComing)
    {
      CDXDataContract ret = new CDXDataContract(inComing);
      // An index of -1 means the device is not in the current scan list. The contract is then
      // returned with whatever DevProperties it already had.
      int index = CDXCmnData.GetInstance().DeviceScanList.FindIndexByDUID(ret.CoreData.DeviceInfo.DUID);
      if (index != -1)
      {
        // The scan-list entry is cast to StorageItem, so a non-storage entry with a matching DUID
        // would throw InvalidCastException here.
        PropertyItem propItem = ((IXVEVO.Vision.HW.Devices.Storage.StorageItem)CDXCmnData.GetInstance().DeviceScanList[index]).DeviceProperties.GetItemByName(DevPropertyLabels.PROPERTY_IN_ACTIVE_LBL);
        // DevProperties is replaced rather than appended to, so properties from the incoming
        // contract are dropped in favour of those read from the scan list.
        ret.CoreData.DeviceInfo.DevProperties = new DevProperties();
        // An empty Name is taken to mean the property was not found, so only properties the device
        // actually has are added.
        if (propItem.Name != String.Empty)
        {
          ret.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));
        }
        propItem = ((IXVEVO.Vision.HW.Devices.Storage.StorageItem)CDXCmnData.GetInstance().DeviceScanList[index]).DeviceProperties.GetItemByName(DevPropertyLabels.PROPERTY_DST_ALL_LBL);
        if (propItem.Name != String.Empty)
        {
          ret.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));
        }
        propItem = ((IXVEVO.Vision.HW.Devices.Storage.StorageItem)CDXCmnData.GetInstance().DeviceScanList[index]).DeviceProperties.GetItemByName(DevPropertyLabels.PROPERTY_GET_QUICK_DST_STATUS);
        if (propItem.Name != String.Empty)
        {
          ret.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));
        }
        propItem = ((IXVEVO.Vision.HW.Devices.Storage.StorageItem)CDXCmnData.GetInstance().DeviceScanList[index]).DeviceProperties.GetItemByName(DevPropertyLabels.PROPERTY_GET_SHORT_TEST_MINUTES);
        if (propItem.Name != String.Empty)
        {
          ret.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));
        }
        propItem = ((IXVEVO.Vision.HW.Devices.Storage.StorageItem)CDXCmnData.GetInstance().DeviceScanList[index]).DeviceProperties.GetItemByName(DevPropertyLabels.PROPERTY_GET_LONG_TEST_MINUTES);
        if (propItem.Name != String.Empty)
        {
          ret.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));
        }
        // Drive type is compared here as the enum name string from the scan-list property, unlike
        // DriveIsNVMe, which compares the integer in StorageData. The result picks exactly one of
        // the two self-test status properties.
        if (((IXVEVO.Vision.HW.Devices.Storage.StorageItem)CDXCmnData.GetInstance().DeviceScanList[index]).DeviceProperties.GetItemByName(DevPropertyLabels.PROPERTY_DRIVE_TYPE).Value == DriveType.DRIVETYPE_IS_NVME.ToString()) 
        {
          propItem = ((IXVEVO.Vision.HW.Devices.Storage.StorageItem)CDXCmnData.GetInstance().DeviceScanList[index]).DeviceProperties.GetItemByName(DevPropertyLabels.PROPERTY_NVME_GLTEST_STATUS);
          if (propItem.Name != String.Empty)
          {
            ret.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));
          }
        }
        else
        { 
          propItem = ((IXVEVO.Vision.HW.Devices.Storage.StorageItem)CDXCmnData.GetInstance().DeviceScanList[index]).DeviceProperties.GetItemByName(DevPropertyLabels.PROPERTY_GLTEST_STATUS);
          if (propItem.Name != String.Empty)
          {
            ret.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));
          }
        }
      }
      return ret;
    }
    /// <summary>
    /// This method handles the sending of requests to CDX
    /// </summary>
    /// <param name="inComingRequest"> Incoming CDX Contract</param>
    /// <returns>Returns CDX Contract</returns>
    public static CDXDataContract SendRequestForHDD(CDXDataContract inComingRequest)
    {
      // Each log call carries its own numeric message id, which tells the start, request, response
      // and error entries apart.
      BLStorData.GetInstance().LogOut.Dbg3(55157,
      StorageBLMessages.SEND_REQUEST_FOR_HDD + " Starting", 0);

      string requestJson = String.Empty;
      string responseJson = String.Empty;
      // The outgoing contract is preset to an undetermined result with an error return code and
      // message. Any failure before Deserialize completes leaves these error values in place, and
      // a successful reply overwrites them.
      CDXDataContract outgoing = new CDXDataContract(inComingRequest);
      outgoing.CoreData.Result = DIAG_RESULT.UNDETERMINED;
      outgoing.CoreData.ReturnCode = BLStorData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.HpcLogError, 173739);
      outgoing.CoreData.ReturnMessage = StorageBLMessages.ERRORS_OCCURRED_SENDING_TEST_RESULTS;
      try
      {
        requestJson = inComingRequest.Serialize();
        BLStorData.GetInstance().LogOut.Dbg3(55158,
                                          String.Format(StorageBLMessages.SEND_REQUEST_FOR_HDD_SENDING_REQUEST, requestJson), 0);
        // Running the connector call on the thread pool and blocking with GetAwaiter().GetResult
        // makes this method synchronous. The await does not resume on the caller's synchronization
        // context, and any exception surfaces unwrapped to the catch below.
        Task.Run(async () =>
        {
          responseJson = await ConnectorHelper.CDXConnection(requestJson);
        }).GetAwaiter().GetResult();

        BLStorData.GetInstance().LogOut.Dbg3(55159,
                                          String.Format(StorageBLMessages.SEND_REQUEST_FOR_HDD_SENDING_RESPONSE, responseJson), 0);
        // The response JSON is deserialized into the preset contract, so the reply's values
        // replace the preset error values.
        outgoing.Deserialize(responseJson);
      }
      catch
      {
        // Serialization, connection and deserialization failures all end here. Setting the state
        // to INTERNAL_ERROR needs StateInfo to be non-null on the contract built from the request.
        BLStorData.GetInstance().LogOut.Error(55160,
                                             StorageBLMessages.ERRORS_OCCURRED_SENDING_TEST_RESULTS);
        outgoing.CoreData.StateInfo.State = DIAG_STATE.INTERNAL_ERROR;
      }
      
      // The caller gets either the deserialized reply or the preset error contract marked
      // INTERNAL_ERROR. No exception leaves this method from inside the try block.
      return outgoing;
    }
  }
}
