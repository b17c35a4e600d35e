/*
 * Runs a storage health check for one device by sending a JSON request through the connector and
 * turning the reply into a diagnostic result with an event record. RunDiagnosticAsync runs
 * RunStorageTest on a worker thread. RunStorageTest builds the request with
 * ConstructInputContract, blocks on the connector call, maps the reply's return code, and packs
 * the outcome with GetStorageTaskResponse. The instance field WinDiagsErrorCode carries the mapped
 * error code from the test step to the event data, so it is read only after the test has run. The
 * static helpers build request contracts, ask whether a drive is SMART capable, and flatten SMART
 * or NVMe health data into device properties.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Interfaces;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Localization;
using StorageStatusCodes;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using StorageDiagnosticResult = Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes.StorageDiagnosticResult;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    /// <summary>
    /// A BaseDiagnostic whose constructor fixes its name, description, id and minimum version, and
    /// whose run step talks to the connector once per call.
    /// </summary>
    public class SATASmartTestDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// Sets up logging before any test runs. It tries to write a log entry first, and falls
        /// back to a file path only if that write throws.
        /// </summary>
        public SATASmartTestDiagnostic() : base(StringResources.GetString425())
        {
            Name = StringResources.GetString426();
            Description = StringResources.GetString427();
            DiagnosticId = StorageDiagnosticId;
            MinimumFusionVersion = new Version(1, 55);

            // A throw from the first log write is taken as a sign that the storage log has no
            // usable file yet.
            try
            {

                BLStorData.GetInstance().LogOut.Normal(55161, StringResources.GetString428(), 0);
            }
            catch (Exception)
            {
                // Builds the fallback log path from the UWP local state folder plus a resource
                // file name.
                BLStorData.GetInstance().LogOut.SetLogFileName($@"{UwpDectionHelper.GetUWPLocalStateFilePath()}{StringResources.GetString429()}");
            }
            // Points the CDX log at the same file as the storage log, so both write to one file.
            // This must come after the fallback above, or the CDX log would keep the old name.
            CDXCmnData.GetInstance().LogOut.SetLogFileName(BLStorData.GetInstance().LogOut.GetLogFileName());
            BLStorData.GetInstance().LogOut.Normal(55162, StringResources.GetString430(), 0);

        }
        public override string Name { get; }
        public override string Description { get; }
        public int StorageDiagnosticId { get; }
        /// <summary>
        /// Set as a side effect of RunStorageTest and StorageTestDiagnostic. Starts empty and keeps
        /// its last value when a mapping step throws before assigning it.
        /// </summary>
        private string WinDiagsErrorCode = string.Empty;
        #region IDiagnostic Members

        public override int DiagnosticId { get; }

        public string DeviceID { get; set; }

        public override Version MinimumFusionVersion { get; set; }

        #endregion

        #region Overrides 

        /// <summary>
        /// Returns a BaseDiagnosticResult with one task response and event data, or a
        /// StorageDiagnosticResult holding whatever responses were gathered if the work throws.
        /// </summary>
        public async override Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            List<ISolution> troublelist = new List<ISolution>();
            Dictionary<TaskResponse, List<ISolution>> TaskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            try
            {
                    // The blocking connector call inside RunStorageTest runs on a pool thread. Any
                    // exception from it surfaces at this await and lands in the catch below.
                    return await Task.Run(() =>
                    {
                        RunStorageTest(out StorageTaskResponse taskResponse, out IStorageTroubleshooter storageTroub, device);
                        // Adds a troubleshooter to the list only when one was returned. Otherwise
                        // the response maps to an empty list.
                        if (storageTroub != null)
                        {
                            troublelist.Add(storageTroub);
                        }
                        // Keyed by the task response object, so each call adds exactly one entry
                        // to this fresh dictionary.
                        TaskResponses.Add(taskResponse, troublelist);
                        var eventClassDdata = new EventClass(taskResponse);
                        eventClassDdata.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo { TestType = 10, TestId = 2 });
                        // Reads the code RunStorageTest stored in the field, so this line must
                        // stay after the test call.
                        eventClassDdata.SetErrorCode(WinDiagsErrorCode);
                        eventClassDdata.PopulatePassOrFailId();
                        return new BaseDiagnosticResult(TaskResponses, device, eventClassDdata);

                    });
            }
            catch
            {
                // TaskResponses may still be empty here if the failure came before the Add above.
                return new StorageDiagnosticResult(TaskResponses, device);
            }

        }

        #endregion

        #region Diagnostic Test Methods

        /// <summary>
        /// Verifies drive's health for both SSD and HDD.
        /// </summary>
        private int RunStorageTest(out StorageTaskResponse storageTaskResponse, out IStorageTroubleshooter troublelist, IDeviceItem device)
        {
            // Runs the connector test for one device and returns the mapped status as an int. The
            // response and troubleshooter are handed back through the out parameters.
            string requestJson = string.Empty;
            troublelist = null;
            DateTime startTime = DateTime.UtcNow;
            var storageData = new CDXDataContract();
            StorageStatusId status = StorageStatusId.Undefined;
            CDXDataContract input = ConstructInputContract(device);
            requestJson = input.Serialize();
            BLStorData.GetInstance().LogOut.Dbg2(55163, string.Format(StringResources.GetString374(), requestJson));
            // Blocks this thread until the connector answers. The caller already runs it inside
            // Task.Run, so the UI thread is not held.
            string netResponse = Task.Run(async () => await ConnectorHelper.CDXConnection(requestJson)).Result;
            BLStorData.GetInstance().LogOut.Dbg2(55164, string.Format(StringResources.GetString375(), netResponse));
            storageData.Deserialize(netResponse);
            // Status is derived outside the try, so a failed deserialize or a missing CoreData
            // propagates to the caller instead of reaching the fallback below.
            status = StorageDiagnosticPackage.MapReturnCodeToStatusId(storageData.CoreData.ReturnCode.ToString());
            try
            {
                string _returnCode = storageData.CoreData.ReturnCode.ToString();
                BLStorData.GetInstance().LogOut.Dbg2(55143, string.Format(StringResources.GetString377(), _returnCode));
                // Looks up the full return code record (descriptions, severity, WinDiags code) for
                // the raw code string.
                ReturnCode returnCode = new ReturnCodeLookup(_returnCode).GetReturnCode(_returnCode);

                // Stored for RunDiagnosticAsync to attach to the event data.
                WinDiagsErrorCode = returnCode.WinDiagsCode;
                BLStorData.GetInstance().LogOut.Dbg2(55166, string.Format(StringResources.GetString431(), _returnCode));
                BLStorData.GetInstance().LogOut.Dbg2(55167, string.Format(StringResources.GetString432(), returnCode.Code));
                storageTaskResponse = GetStorageTaskResponse(storageData, startTime, returnCode, status);
            }
            catch (Exception e)
            {
                BLStorData.GetInstance().LogOut.Error(55168, e.Message.ToString());
                // Fallback when lookup or mapping throws. It keeps the raw code, fills the text
                // fields with a resource string, and then uses the exception message as action,
                // description and reason, so the response still carries why it failed.
                ReturnCode returnCode = new ReturnCode(storageData.CoreData.ReturnCode.ToString(), StringResources.GetString165(), StringResources.GetString165(),
                                        StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165())
                {
                    ErrorAction = e.Message,
                    ErrorDescription = e.Message,
                    ErrorReason = e.Message,
                    Severity = StringResources.GetString379()
                };

                storageTaskResponse = GetStorageTaskResponse(storageData, startTime, returnCode, status);

            }

            // The status comes from the raw reply code and does not depend on which branch built
            // the response.
            return (int)status;
        }

        /// <summary>
        /// Regardless of the drive interaface (NVme or Sata), this API will return if the drive is SMART capable
        /// </summary>
        /// <param name="testContract"> Pass the test contract that is attached to the device </param>
        public static bool DriveIsSmartCapable(CDXDataContract testContract)
        {
            // Sends a separate request for the device in the given contract and reports SMART
            // capability from the reply's return code.
            bool isSMARTCapable = false;
            string result = string.Empty;
            CDXDataContract outGoing = new CDXDataContract();
            outGoing.CoreData.TaskName = StringResources.GetString300();
            outGoing.CoreData.Status = StringResources.GetString204();
            outGoing.CoreData.DeviceInfo = new IXVEVO.Vision.Models.CDX.DeviceInfo(testContract.CoreData.DeviceInfo);
            string jsonInputData = outGoing.Serialize();
            Task.Run(async () =>
            {
                result = await ConnectorHelper.CDXConnection(jsonInputData);
            }).GetAwaiter().GetResult();

            outGoing.Deserialize(result);
            // Any return code other than this one value counts as SMART capable. Only that exact
            // code yields false.
            if (outGoing.CoreData.ReturnCode != 777995685)
            {
                isSMARTCapable = true;
            }
            else { 
                // In the negative case a warning is logged only when the code's severity is below
                // 7. Either way the method returns false.
                if (LoggerEngine.GetSeverityValueFromReturnCode(outGoing.CoreData.ReturnCode) < 7)
                {
                    BLStorData.GetInstance().LogOut.Warn(55169, StringResources.GetString433() + outGoing.CoreData.ReturnCode.ToString());
                }
            }
            return isSMARTCapable;
            
        }
        /// <summary>
        /// Converts a device contract that already holds a result into an outgoing contract whose
        /// return code and message come from the test's return code mapping. It returns the status
        /// mapped from the original code.
        /// </summary>
        public int StorageTestDiagnostic(out CDXDataContract outGoing, CDXDataContract device)
        {
            outGoing = new CDXDataContract();
            string date = UtilitiesHelper.GetUTCNowTimeString();
            StorageStatusId status = StorageStatusId.Undefined;
            // Computed before the try, so an exception here is not caught by the fallback below.
            status = StorageDiagnosticPackage.MapReturnCodeToStatusId(device.CoreData.ReturnCode.ToString());
            try
            {
                string _returnCode = LoggerEngine.GetLocalCodeValueFromReturnCode(device.CoreData.ReturnCode).ToString();
                BLStorData.GetInstance().LogOut.Dbg2(55170, string.Format(StringResources.GetString378(), _returnCode));
                // Maps the local part of the return code, then picks the entry for this contract's
                // task name.
                ReturnCode returnCode = (new ReturnCodeMapper(_returnCode, DiagnosticModule.YODA))
                           .GetReturnCodeforTest(device.CoreData.TaskName);

                WinDiagsErrorCode = returnCode.WinDiagsCode;
                BLStorData.GetInstance().LogOut.Dbg2(55171, string.Format(StringResources.GetString431(), _returnCode));
                BLStorData.GetInstance().LogOut.Dbg2(55172, string.Format(StringResources.GetString432(), returnCode.Code));
                outGoing.CoreData.DeviceInfo.DeviceID = device.CoreData.DeviceInfo.DeviceID;
                outGoing.CoreData.DeviceInfo.DeviceInstanceID = device.CoreData.DeviceInfo.DeviceInstanceID;
                outGoing.CoreData.DeviceInfo.DUID = device.CoreData.DeviceInfo.DUID;
                outGoing.CoreData.DeviceInfo.Name = device.CoreData.DeviceInfo.Name;
                outGoing.CoreData.DeviceInfo.Type = device.CoreData.DeviceInfo.Type;
                outGoing.CoreData.TaskName = device.CoreData.TaskName;
                outGoing.CoreData.TaskVersion = device.CoreData.TaskVersion;
                outGoing.CoreData.TaskID = device.CoreData.TaskID;
                outGoing.CoreData.Result = device.CoreData.Result;
                // If the mapped code has no integer form and throws, the device's original return
                // code is kept. The mapped description is still used as the message.
                try
                {
                    outGoing.CoreData.ReturnCode = returnCode.CodeAsInt;
                }
                catch
                {
                    outGoing.CoreData.ReturnCode = device.CoreData.ReturnCode;
                }
                outGoing.CoreData.ReturnMessage = returnCode.ErrorDescription;
            }
            catch {
                // Any failure in mapping or copying ends here, and the outgoing contract gets the
                // device's identity, task fields, original return code and original message
                // unchanged.
                outGoing.CoreData.DeviceInfo.DeviceID = device.CoreData.DeviceInfo.DeviceID;
                outGoing.CoreData.DeviceInfo.DeviceInstanceID = device.CoreData.DeviceInfo.DeviceInstanceID;
                outGoing.CoreData.DeviceInfo.DUID = device.CoreData.DeviceInfo.DUID;
                outGoing.CoreData.DeviceInfo.Name = device.CoreData.DeviceInfo.Name;
                outGoing.CoreData.DeviceInfo.Type = device.CoreData.DeviceInfo.Type;
                outGoing.CoreData.TaskName = device.CoreData.TaskName;
                outGoing.CoreData.TaskVersion = device.CoreData.TaskVersion;
                outGoing.CoreData.TaskID = device.CoreData.TaskID;
                outGoing.CoreData.Result = device.CoreData.Result;
                outGoing.CoreData.ReturnCode = device.CoreData.ReturnCode;
                outGoing.CoreData.ReturnMessage = device.CoreData.ReturnMessage;
            }
            // Status reflects the device's original return code, even when the outgoing code was
            // replaced by the mapped one.
            return (int)status;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Packs name, description, mapped description, start time, the current UTC time as end
        /// time, test id, version, status and numeric code into one response.
        /// </summary>
        private StorageTaskResponse GetStorageTaskResponse(CDXDataContract testContract, DateTime startDate, ReturnCode returnCode, StorageStatusId Id)
        {
            Guid testId = Guid.Empty;
            // A TestID that is not a valid GUID, including null, becomes Guid.Empty instead of
            // throwing.
            StorageTaskResponse storageTaskResponse = new StorageTaskResponse(Name, Description, returnCode.ErrorDescription, startDate, DateTime.UtcNow,
                 (Guid.TryParse(testContract.CoreData.TestID, out testId) ? testId : Guid.Empty), testContract.CoreData.TestVersion, Id,
                 returnCode.CodeAsInt);
            return storageTaskResponse;
        }

        /// <summary>
        /// Builds the request from the device's own CDX model and overwrites the task and
        /// diagnostic fields that tell the connector which test to run.
        /// </summary>
        private CDXDataContract ConstructInputContract(IDeviceItem device)
        {
            // Every field set below replaces whatever the device model held for it.
            CDXDataContract inputJSON = device.ConvertToCDXModel();
            inputJSON.CoreData.TaskName = StringResources.GetString300();
            inputJSON.CoreData.TaskID = StringResources.GetString165();
            inputJSON.CoreData.Status = StringResources.GetString204();

            inputJSON.CoreData.DiagnosticInfo = new DiagnosticInfo();
            inputJSON.CoreData.DiagnosticInfo.DiagnosticID = StringResources.GetString165();
            inputJSON.CoreData.DiagnosticInfo.DiagnosticName = StringResources.GetString300();

           return inputJSON;
        }
        #endregion

        #region Debug Assistant

        /// <summary>
        /// Copies the incoming contract and stamps it as a starting request, with task, status,
        /// state and diagnostic info set from resource strings.
        /// </summary>
        public static CDXDataContract GetStartingContract(CDXDataContract inComingDeviceContract)
        {
            // The copy is changed below; the incoming contract is only read.
            CDXDataContract outGoing = new CDXDataContract(inComingDeviceContract);
            outGoing.CoreData.TaskName = StringResources.GetString300();
            outGoing.CoreData.Status = StringResources.GetString204();
            outGoing.CoreData.StateInfo = new StateInfo();
            outGoing.CoreData.StateInfo.State = StringResources.GetString178();
            outGoing.CoreData.DiagnosticInfo = new DiagnosticInfo();
            outGoing.CoreData.DiagnosticInfo.DiagnosticName = outGoing.CoreData.TaskName;
            outGoing.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
            outGoing.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();

            return outGoing;
        }
        /// <summary>
        /// Copies a device contract and turns its storage data into device properties, either one
        /// array of SMART raw values or a set of NVMe health-log values.
        /// </summary>
        public static CDXDataContract GetOutputData(CDXDataContract inComing)
        {
            CDXDataContract status = new CDXDataContract(inComing);
            PropertyItem Item = null;
            // Any earlier properties on the copy are discarded, so the result lists only the
            // values built here.
            status.CoreData.DeviceInfo.DevProperties = new DevProperties();
            // Without storage data, the copy is returned with an empty property set.
            if (status.CoreData?.DeviceInfo?.StorageData != null)
            {
                // Drive type 8 takes the health-log branch. Every other type reads the SMART
                // attribute list from the incoming contract.
                if (status.CoreData.DeviceInfo.StorageData.di.DriveType != 8)
                {
                    // One string per SMART attribute. An empty list yields one property with an
                    // empty array.
                    int attributeLength = inComing.CoreData.DeviceInfo.StorageData.smartAttributes.Count;
                    int iterator = 0;
                    int arrayLength = 0;
                    String[] attributes = new String[attributeLength];
                    Item = new PropertyItem();
                    Item.Name = StringResources.GetString434();
                    Item.IsArray = true;
                    Item.Type = StringResources.GetString435();
                    Item.CIMType = string.Empty;
                    for (; iterator < attributeLength; iterator++)
                    {
                        SMART_ATTR attribute = inComing.CoreData.DeviceInfo.StorageData.smartAttributes[iterator];
                        arrayLength = attribute.rawAttributeValue.Length;
                        String value = String.Empty;
                        // Joins the raw bytes in order as decimal text, with a separator between
                        // them but not after the last. For bytes {1,0,255} this gives "1",
                        // separator, "0", separator, "255".
                        for (int position = 0; position < arrayLength; position++)
                        {
                            value += attribute.rawAttributeValue[position].ToString(); 
                            // Adds the separator only between bytes, so a single byte gives just
                            // its number and no raw bytes gives an empty string.
                            if (position < (arrayLength - 1))
                            {
                                value += StringResources.GetString436();
                            }
                        }
                        attributes[iterator] = value;
                    }
                    Item.ValueArray = attributes;
                    status.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(Item));
                }
                else
                {
                    // With no health log, nothing is added and the properties stay empty.
                    if (inComing.CoreData.DeviceInfo?.StorageData?.di?.nvmeHealthLog != null)
                    {
                       
                        Item = new PropertyItem();
                        Item.Name = StringResources.GetString437();
                        Item.IsArray = false;
                        Item.Type = StringResources.GetString438();
                        Item.CIMType = StringResources.GetString439();
                        Item.Value = inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning.ToString();
                        status.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(Item));

                        Item = new PropertyItem();
                        Item.Name = StringResources.GetString440();
                        Item.IsArray = false;
                        Item.Type = StringResources.GetString438();
                        Item.CIMType = StringResources.GetString439();
                        Item.Value = inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.AvailableSpare.ToString();
                        status.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(Item));

                        Item = new PropertyItem();
                        Item.Name = StringResources.GetString441();
                        Item.IsArray = false;
                        Item.Type = StringResources.GetString438();
                        Item.CIMType = StringResources.GetString439();
                        Item.Value = inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.AvailableSpareThreshold.ToString();
                        status.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(Item));

                        Item = new PropertyItem();
                        Item.Name = StringResources.GetString442();
                        Item.IsArray = true;
                        Item.Type = StringResources.GetString443();
                        Item.CIMType = StringResources.GetString439();
                        // The four counters below are byte arrays, so each becomes an array
                        // property of per-byte decimal strings, unlike the three scalar values
                        // above.
                        Item.ValueArray = ParseNVMEHealthLogByteArraytoStringArray(inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.PowerCycle);
                        status.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(Item));

                        Item = new PropertyItem();
                        Item.Name = StringResources.GetString444();
                        Item.IsArray = true;
                        Item.Type = StringResources.GetString443();
                        Item.CIMType = StringResources.GetString439();
                        Item.ValueArray = ParseNVMEHealthLogByteArraytoStringArray(inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.PowerOnHours);
                        status.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(Item));

                        Item = new PropertyItem();
                        Item.Name = StringResources.GetString445();
                        Item.IsArray = true;
                        Item.Type = StringResources.GetString443();
                        Item.CIMType = StringResources.GetString439();
                        Item.ValueArray = ParseNVMEHealthLogByteArraytoStringArray(inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.UnsafeShutdowns);
                        status.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(Item));

                        Item = new PropertyItem();
                        Item.Name = StringResources.GetString446();
                        Item.IsArray = true;
                        Item.Type = StringResources.GetString443();
                        Item.CIMType = StringResources.GetString439();
                        Item.ValueArray = ParseNVMEHealthLogByteArraytoStringArray(inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.MediaErrors);
                        status.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(Item));
                    }
                }
            }
            return (status);
        }

        /// <summary>
        /// Turns each byte into its decimal string, keeping order. For example {3, 200} becomes
        /// {"3", "200"}.
        /// </summary>
        private static String[] ParseNVMEHealthLogByteArraytoStringArray(byte[] input)
        {
            String[] values = new String[] { };
            // A null array gives an empty string array, so the caller never gets null.
            if (input != null)
            {
                int length = input.Length;
                int iterator = 0;
                values = new String[length];
                for (; iterator < length; iterator++)
                {
                    values[iterator] = input[iterator].ToString();
                }
            }
            return values;
        }
        #endregion
    }
}
