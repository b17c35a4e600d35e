/*
 * Runs a read-verify test on a disk through a native library and turns its outcome into a
 * TaskResponse. ExecuteAsync converts the device into a CDX data contract. It then calls the
 * native SampleCallback on a thread-pool task, passing it a progress delegate and the address of a
 * pinned one-element bool array. While the call runs, the method polls every 500 ms and writes the
 * cancellation state into that array. After the native call returns and the pin is released, the
 * outcome becomes a TaskResponse. Error paths use the overload that takes a status directly. A
 * result carrying a CDX return code uses the overload that reads the test ID and version from the
 * contract.
 */
using IXVEVO.Vision.Utils.Logging;
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using Newtonsoft.Json;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Tests
{
    public class NativeDiskReadVerifyTest : ICDXTask
    {
        ILogger _logger;
        IDeviceItem _device;
        /// <summary>
        /// Signature of the progress callback that the native code calls; each int it passes is
        /// forwarded to the caller's IProgress.
        /// </summary>
        public delegate void MyCallBack(int param);
        /// <summary>
        /// Binds the managed name SetSeverity to the native export SetLogSeverity.
        /// </summary>
        [DllImport("HPCDXTestsHDD.dll", EntryPoint = "SetLogSeverity", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void SetSeverity(int severityLevel);
        /// <summary>
        /// This import loads the library by file name, as the import above does, so both
        /// resolve to the same copy.
        /// </summary>
        [DllImport("HPCDXTestsHDD.dll",CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern int SampleCallback([MarshalAs(UnmanagedType.FunctionPtr)] MyCallBack callBack, IntPtr atomicBool);

        private string _taskName = CommonResources.NATIVE_DISK_READ_VERIFY_TEST_NAME;
        private string _taskDescription = CommonResources.NATIVE_DISK_READ_VERIFY_TEST_DESCRIPTION;

        public NativeDiskReadVerifyTest(ILogger logger, IDeviceItem device)
        {
            this._logger = logger;
            this._device = device;
        }

        /// <summary>
        /// This method is used to execute the native disk read verify test from HPCDXTestsHDD.dll
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <param name="progressCallback"></param>
        /// <returns>TaskResponse object</returns>
        /// <exception cref="Exception"></exception>
        public async Task<TaskResponse> ExecuteAsync(System.Threading.CancellationToken cancellationToken, IProgress<int> progressCallback)
        {

            TaskResponse returnResult = null;

            // Starts at 1 and is replaced by the mapped StorageStatusId value when a result is
            // parsed.
            int returnCode = 1;
            CDXDataContract cdxDataContract = new CDXDataContract();
            var diagResult = "";
            DateTime taskStartTime = DateTime.UtcNow;

            String jsonString = string.Empty;
            String jsonOutputBuffer = string.Empty;
            ReturnCode eCode;
            // A one-element array is a heap object whose first element the native code can read
            // through a pointer. The polling loop below writes the cancellation state into it.
            bool[] activityFlag = new bool[1];


            // The device snapshot is serialized and logged for tracing; the native call below
            // receives only the callback and the flag pointer.
            CDXDataContract cdxData = ConvertDeviceToCDX(_device);

            jsonString = cdxData.Serialize();
            _logger.Dbg1(55131,"CDXDataContract jsonString = " + jsonString.ToString(),0);

            // Pinning keeps the garbage collector from moving the array while native code holds
            // its address. The handle must be freed after the native call ends, or the array stays
            // pinned.
            GCHandle gCHandle = GCHandle.Alloc(activityFlag, GCHandleType.Pinned);
            var ptr = gCHandle.AddrOfPinnedObject();

            IntPtr intrPtr = System.IntPtr.Zero;
            // Task.Run moves the blocking native call off the caller's thread. The
            // null-conditional lets a null progressCallback be passed without failing.
            var task = Task.Run(() => SampleCallback(param => progressCallback?.Report(param), ptr));

            // Polls every 500 ms until the native call finishes or cancellation is requested.
            // After each delay, the current cancellation state is copied into the pinned flag.
            while (!task.IsCompleted && !cancellationToken.IsCancellationRequested)
            {
                await Task.Delay(500);
                // cast the boolean to its value in memory and set the byte sent back.
                activityFlag[0] = cancellationToken.IsCancellationRequested;
            }

            // Awaiting the task even after cancellation keeps the array pinned until the native
            // code has stopped using the pointer.
            await task;
            if (gCHandle.IsAllocated)
                gCHandle.Free();
            if (intrPtr == System.IntPtr.Zero)
            {
                _logger.Dbg2(0, "callback return value IntPtr.Zero");
                return GetTaskResponse(CommonResources.CALLBACK_RETURNED_INVALID_DATA_ERROR_MSG, taskStartTime, StatusId.IssueDetected, 12345, SolutionType.Unknown);
            }
            else
            {
                // Reads a null-terminated UTF-16 string from native memory, matching
                // CharSet.Unicode.
                diagResult = System.Runtime.InteropServices.Marshal.PtrToStringUni(intrPtr);
                _logger.Dbg2(55131, "diagResult : " + diagResult );
                if (!cdxDataContract.Deserialize(diagResult))
                {
                    _logger.Dbg2(55134, "CDX Deserialize Error");
                    return GetTaskResponse(CommonResources.CALLBACK_RETURNED_INVALID_DATA_ERROR_MSG, taskStartTime, StatusId.IssueDetected, 12346, SolutionType.Unknown);
                }
                else
                {
                    jsonOutputBuffer = diagResult;
                    _logger.Dbg1(55132, "diagResult : " + jsonOutputBuffer);
                    cdxDataContract.Deserialize(jsonOutputBuffer);
                    // The contract's return code is mapped to a StorageStatusId and stored as an
                    // int in the response's status field.
                    returnCode = (int)StorageDiagnosticPackage.MapReturnCodeToStatusId(cdxDataContract.CoreData.ReturnCode.ToString());
                    try
                    {
                        _logger.Dbg2(55230, "cdxDataContract.CoreData.ReturnCode.ToString() : " + cdxDataContract.CoreData.ReturnCode.ToString());
                        // The local code value is computed only for logging; the ReturnCode built
                        // next uses a fixed resource message.
                        String ecode = IXVEVO.Vision.Utils.Logging.LoggerEngine.GetLocalCodeValueFromReturnCode(cdxDataContract.CoreData.ReturnCode).ToString();
                        _logger.Dbg1(55133, "ecode = " + ecode);

                        eCode = new ReturnCode(CommonResources.FUSION_VISION_INTEGRATION_ERROR, "", "", "", "", "");
                        _logger.Dbg1(55134, "returncode eCode : " + ecode);

                        _logger.Dbg1(55135, "returncode DLLReturnCode.Code : " + eCode.Code);

                        returnResult = GetTaskResponse(cdxDataContract, taskStartTime, eCode, returnCode);

                    }
                    catch (Exception ex)
                    {

                        // On failure, the raw CDX return code becomes the code, and the exception
                        // message fills action, description and reason. The status stays as
                        // already mapped.
                        _logger.Error(55137, ex.Message.ToString());

                        eCode = new ReturnCode(cdxDataContract.CoreData.ReturnCode.ToString(), "", "", "", "", "");
                        eCode.ErrorAction = ex.Message;
                        eCode.ErrorDescription = ex.Message;
                        eCode.ErrorReason = ex.Message;
                        eCode.Severity = CommonResources.ERROR;
                        returnResult = GetTaskResponse(cdxDataContract, taskStartTime, eCode, returnCode);
                        return returnResult;

                    }
                }
            }
            _logger.Dbg1(55136, returnResult.ToString());

            return returnResult;
        }

        /// <summary>
        /// Starts from the device's own CDX model and overwrites task name, task ID and status. It
        /// also assigns a fresh StorageData, so no earlier storage values are carried over.
        /// </summary>
        private CDXDataContract ConvertDeviceToCDX(IDeviceItem device)
        {
            CDXDataContract cdata = device.ConvertToCDXModel();

            cdata.CoreData.TaskName = CommonResources.NATIVE_DISK_READ_VERIFY_TEST_NAME;
            cdata.CoreData.TaskID = CommonResources.TASK_ID;
            cdata.CoreData.Status = Constants.Constants.TEST_STATUS_SIGN_OF_LIFE;
            cdata.CoreData.DeviceInfo.StorageData = new IXVEVO.Vision.Models.CDX.StorageData();
            return cdata;
        }

        /// <summary>
        /// Builds the response from a parsed contract. The test ID is kept only when it parses as a
        /// GUID, so an empty or malformed TestID gives Guid.Empty. The test version comes from the
        /// contract.
        /// </summary>
        private TaskResponse GetTaskResponse(CDXDataContract dc, DateTime taskStartTime, ReturnCode dllReturnCode, int returnCode)
        {
            Guid testId_guid = Guid.Empty;
            TaskResponse result = new TaskResponse
            (
                _taskName,
                _taskDescription,
                dllReturnCode.ErrorDescription,
                taskStartTime,
                DateTime.UtcNow,
                // testId
                (Guid.TryParse(dc.CoreData.TestID, out testId_guid)) ? testId_guid : Guid.Empty, // the goal is to get a valid GUID from the dll
                dc.CoreData.TestVersion, // version of the dll
                returnCode,
                dllReturnCode.CodeAsInt,
                SolutionType.Unknown,
                BuildInfo.AppVersion,
                0,
                BuildInfo.AppVersion
            );


            return result;
        }
        /// <summary>
        /// Used when no contract result is available: the GUID is empty, and the app version fills
        /// the test version field.
        /// </summary>
        private TaskResponse GetTaskResponse(String ErrorDescription,
           DateTime taskStartTime,
           StatusId statusId,
           int eCode,
            SolutionType solutionType
           )
        {

            TaskResponse result = new TaskResponse
            (
                _taskName,
                _taskDescription,
                ErrorDescription,
                taskStartTime,
                DateTime.UtcNow,
                // testId
                System.Guid.Empty, // we never ran, so we never got a GUID
                BuildInfo.AppVersion,
                (int)statusId,
                eCode,
                solutionType,
                BuildInfo.AppVersion,
                0,
                BuildInfo.AppVersion
            );


            return result;
        }
    }

}
