/*
 * Runs a storage health check for one device through the connector service and turns the reply
 * into a pass or warning result. RunDiagnosticAsync moves the work onto a worker thread. There,
 * StorageSmartHealthStatus builds a request with BuildSmartHealthStatusStatusCDXContract and sends
 * it. It then reads either the NVMe critical-warning byte from that reply or, for other drive
 * types, the cylinder register pair from a second reply. Each verdict is written to the shared
 * storage log, and the return code of the last entry written becomes the numeric result placed in
 * the response. The static methods work on a contract passed in rather than a live device: one
 * repeats the same checks, and two build outgoing contracts, one of them listing raw health values
 * as device properties.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using IXVEVO.Vision.Utils.Logging;
using Localization;
using StorageStatusCodes;
using StorageDiagnosticResult = Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes.StorageDiagnosticResult;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    /// <summary>
    /// A health diagnostic plugged into BaseDiagnostic. The only per-run state it keeps on the
    /// instance is the WinDiags code of its latest run, which each run overwrites.
    /// </summary>
    public class SmartHealthStatusTestDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// Single-bit masks tested against the NVMe critical-warning value. Several bits can be set
        /// at once, so one drive can raise several warnings in one run; for example, 0x05 sets both
        /// the spare-low bit and the reliability bit.
        /// </summary>
        private const int NVM_CW_BIT0_AVAILABLE_SPARE_LOW = 0x01;
        private const int NVM_CW_BIT1_TEMPERATURE_THRESHOLD = 0x02;
        private const int NVM_CW_BIT2_RELIABILITY_DEGRADED = 0x04;
        private const int NVM_CW_BIT3_READ_ONLY = 0x08;
        private const int NVM_CW_BIT4_VOLATILE_MEMORY_BACKUP_FAILED = 0x10;
        private const int NVM_CW_BIT5_PERSISTENT_MEM_REGION_READONLY = 0x20;
        /// <summary>
        /// The DriveType value that selects the NVMe path. Any other value is judged from the
        /// cylinder register pair returned by a second request.
        /// </summary>
        private const int DRIVE_TYPE_NVME = 8;

        /// <summary>
        /// Overwritten near the end of every StorageSmartHealthStatus call with the WinDiags code
        /// looked up for the connector's return code.
        /// </summary>
        private string WinDiagsErrorCode = string.Empty;

        /// <summary>
        /// Sets the descriptive properties first, then makes sure the storage log has a file before
        /// anything else is written. The common library's log is pointed at the same file
        /// afterwards, so both layers write to one place.
        /// </summary>
        public SmartHealthStatusTestDiagnostic()
            : base(StringResources.GetString447())
        {
            this.Name = StringResources.GetString299();
            this.Description = StringResources.GetString448();
            this.StorageDiagnosticId = 3;
            this.DiagnosticId = this.StorageDiagnosticId;
            // Exposed through the overridable property; nothing in this class reads it.
            this.MinimumFusionVersion = new Version(1, 55);

            // Setup the Logger, the check it.
            try
            {
                // Used as a probe: if this first write throws, the log file name is set to the UWP
                // local-state path plus a resource file name. That fallback must run before the
                // name is copied to the common library below.
                BLStorData.GetInstance().LogOut.Normal(55171, StringResources.GetString428(), 0);
            }
            catch (Exception)
            {
                // The log was not initialized at the entry point of the DLL
                // we need to Update the file name the string is already the UWP fix 
                BLStorData.GetInstance().LogOut.SetLogFileName(UwpDectionHelper.GetUWPLocalStateFilePath() + StringResources.GetString429());
            }

            // Now Inform the Common Library
            CDXCmnData.GetInstance().LogOut.SetLogFileName(BLStorData.GetInstance().LogOut.GetLogFileName());

            // Output a log entry to the file to show construction and to set the log file name
            BLStorData.GetInstance().LogOut.Normal(55172, StringResources.GetString449(), 0);
        }


        /// <summary>
        /// A get-only auto property, so it can be assigned only in the constructor. The same holds
        /// for Description, StorageDiagnosticId and DiagnosticId.
        /// </summary>
        public override string Name
        {
            get;
        }

        public override string Description
        {
            get;
        }

        public int StorageDiagnosticId
        {
            get;
        }

        /// <summary>
        /// Mirrors StorageDiagnosticId. The constructor copies the value after that property has
        /// been set.
        /// </summary>
        public override int DiagnosticId
        {
            get;
        }

        /// <summary>
        /// A settable device identifier that no code in this class reads or writes.
        /// </summary>
        public string DeviceID { get; set; }

        public override System.Version MinimumFusionVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Runs the blocking check on a thread-pool thread so the caller is not held for the
        /// connector round trips. It wraps the single response, plus its troubleshooter if one is
        /// present, in a BaseDiagnosticResult that also carries the event data.
        /// </summary>
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            // Created outside Task.Run so the catch block can still return whatever was added
            // before a failure. If the failure happened before the Add below, that is an empty
            // map.
            Dictionary<TaskResponse, List<ISolution>> TaskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            List<ISolution> troublelist = new List<ISolution>();
            try
            {
                return await Task.Run(() =>
                {
                    SmartHealthStatusTaskResponse storageDataContract;
                    IStorageTroubleshooter troubleshooter;
                    // Blocks this worker thread for one or two connector round trips, depending on
                    // the drive type and the first reply.
                    int returncode = StorageSmartHealthStatus(out storageDataContract, out troubleshooter, device);
                    // Added only when it is non-null, so the solution list attached to the
                    // response may be empty.
                    if (troubleshooter != null)
                        troublelist.Add(troubleshooter);
                    TaskResponses.Add(storageDataContract, troublelist);

                    // The event is built from the same response object that serves as the key in
                    // the map.
                    EventClass eventclass = new EventClass(storageDataContract);
                    EventClass.WinDiagsVersionInfo PFInfo = new EventClass.WinDiagsVersionInfo();
                    PFInfo.TestType = 10;
                    PFInfo.TestId = 0;

                    // The test info is attached to the event before PopulatePassOrFailId is called
                    // on it.
                    eventclass.SetWinDiagsTestInfo(PFInfo);
                    eventclass.PopulatePassOrFailId();

                    return new BaseDiagnosticResult(TaskResponses, device, eventclass);
                });
            }
            catch
            {
                // Any exception from the worker lands here, including a failed connector call that
                // was surfaced through Task.Run(...).Result. It yields a plain storage result with
                // no event data.
                return new StorageDiagnosticResult(TaskResponses, device);
            }
        }

        /// <summary>
        /// Performs one health check. The first reply decides whether the drive is readable and
        /// whether it is NVMe. NVMe drives are judged from their critical-warning bits; other
        /// drives are judged from a second request's register pair. The method returns the final
        /// StorageStatusId as an int, while the log-derived return code travels inside the
        /// response.
        /// </summary>
        private int StorageSmartHealthStatus(out SmartHealthStatusTaskResponse storageTaskResponse, out IStorageTroubleshooter storageTroubleshooter, IDeviceItem device)
        {
            storageTroubleshooter = null;

            // Declare Local Variables
            System.DateTime startTime = System.DateTime.UtcNow;
            // Every branch below overwrites this value with the return code of the last log entry
            // it writes. The code reported in the response therefore matches the final message
            // that was logged.
            int returncode = -1;

            // Its fields stay at their defaults unless a reply maps to NoIssuesDetected. NVMe
            // drives and register-based drives fill different fields.
            SmartHealthStatusProperties SmartHealthStatus = new SmartHealthStatusProperties();

            // local variables
            string requestJson = string.Empty;
            StorageStatusId StorageState = StorageStatusId.Undefined;
            // Reused for both replies, so after the second Deserialize the registers, TaskID and
            // ReturnCode read below are taken from it.
            var contractSendForDetect = new CDXDataContract();

            // get a communication to the services on what to do
            CDXDataContract SmartHealthStatusReq = BuildSmartHealthStatusStatusCDXContract(device, StringResources.GetString300());

            // receive the request, convert if needed
            ReturnCode returnFromConvert = new ReturnCode(StringResources.GetString328(), StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165());
            // The request and reply JSON are both logged at debug level around the exchange.
            requestJson = SmartHealthStatusReq.Serialize();
            BLStorData.GetInstance().LogOut.Dbg1(55173, string.Format(StringResources.GetString374(), requestJson), 0);

            // receive the value, be sure it is converted to a string
            string result = Task.Run(()=> ConnectorHelper.CDXConnection(requestJson)).Result;
            // The reply was obtained by blocking on Task.Run(...).Result. A connector exception
            // surfaces there wrapped in AggregateException and propagates to RunDiagnosticAsync's
            // catch.
            BLStorData.GetInstance().LogOut.Dbg1(55174, string.Format(StringResources.GetString375(), result), 0);
            contractSendForDetect.Deserialize(result);

            // convert the result if needed
            BLStorData.GetInstance().LogOut.Normal(55175, StringResources.GetString450(), 0);
            // Only a reply that maps to NoIssuesDetected is decoded. Any other mapping skips all
            // device data and falls through to the final else, which reports a warning.
            StorageState = StorageDiagnosticPackage.MapReturnCodeToStatusId(contractSendForDetect.CoreData.ReturnCode.ToString());
            if (StorageState == StorageStatusId.NoIssuesDetected)
            {
                // decode the return values
                SmartHealthStatus.m_DriveType = contractSendForDetect.CoreData.DeviceInfo.StorageData.di.DriveType;
                SmartHealthStatus.m_DriveName = contractSendForDetect.CoreData.DeviceInfo.Name;
                // NVMe drives are judged from the health log already present in the first reply.
                // Other drive types need the second request below.
                if (contractSendForDetect.CoreData.DeviceInfo.StorageData.di.DriveType == DRIVE_TYPE_NVME)
                {
                    // Convert.ToByte keeps the value only if it fits in 0 to 255; a larger value
                    // throws and ends the check through the caller's catch.
                    SmartHealthStatus.m_NvmeCriticalWarning = Convert.ToByte(contractSendForDetect.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning);
                    // The two temperature bytes are combined little-endian and reduced by 273 to
                    // convert kelvin to Celsius. For example, bytes [0x3C, 0x01] give 0x013C =
                    // 316, which is stored as 43.
                    SmartHealthStatus.m_NvmeCompositeTemperature = ((contractSendForDetect.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.Temperature[1] << 8) | contractSendForDetect.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.Temperature[0]) - 273;
                    SmartHealthStatus.m_NvmePercentageUsed = contractSendForDetect.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.PercentageUsed;

                    // Check for Issues
                    //Check for NVM_CW_BIT0_AVAILABLE_SPARE_LOW = 1
                    if ((contractSendForDetect.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT0_AVAILABLE_SPARE_LOW) == NVM_CW_BIT0_AVAILABLE_SPARE_LOW)
                    {
                        // Each set bit forces the warning state and writes its own warning. The
                        // log id is 18001 plus the device instance, so DevInst 2 gives 18003.
                        StorageState = StorageStatusId.DiagnosticWarning;
                        LogItem logret = BLStorData.GetInstance().LogOut.Warn(18001 + (int)device.DevInst, StringResources.GetString451(), 0);
                        returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
                    }
                    // Check for NVM_CW_BIT1_TEMPERATURE_THRESHOLD = 2
                    if ((contractSendForDetect.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT1_TEMPERATURE_THRESHOLD) == NVM_CW_BIT1_TEMPERATURE_THRESHOLD)
                    {
                        // Tested independently of the previous bit, so a drive with several bits
                        // set logs several warnings. returncode keeps the code of the last one
                        // written.
                        StorageState = StorageStatusId.DiagnosticWarning;
                        LogItem logret = BLStorData.GetInstance().LogOut.Warn(18001 + (int)device.DevInst, StringResources.GetString452(), 0);
                        returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
                    }
                    // Check for NVM_CW_BIT4_VOLATILE_MEMORY_BACKUP_FAILED = 0x10
                    if ((contractSendForDetect.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT4_VOLATILE_MEMORY_BACKUP_FAILED) == NVM_CW_BIT4_VOLATILE_MEMORY_BACKUP_FAILED)
                    {
                        // The bits are tested in the order 0, 1, 4, 5, 2, 3, and the warnings
                        // appear in the log in that order.
                        StorageState = StorageStatusId.DiagnosticWarning;
                        LogItem logret = BLStorData.GetInstance().LogOut.Warn(18001 + (int)device.DevInst, StringResources.GetString453(), 0);
                        returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
                    }
                    // Check for NVM_CW_BIT5_PERSISTENT_MEM_REGION_READONLY = 0x20
                    if ((contractSendForDetect.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT5_PERSISTENT_MEM_REGION_READONLY) == NVM_CW_BIT5_PERSISTENT_MEM_REGION_READONLY)
                    {
                        StorageState = StorageStatusId.DiagnosticWarning;
                        LogItem logret = BLStorData.GetInstance().LogOut.Warn(18001 + (int)device.DevInst, StringResources.GetString454(), 0);
                        returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
                    }
                    // Check for NVM_CW_BIT2_RELIABILITY_DEGRADED = 4
                    if ((contractSendForDetect.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT2_RELIABILITY_DEGRADED) == NVM_CW_BIT2_RELIABILITY_DEGRADED)
                    {
                        StorageState = StorageStatusId.DiagnosticWarning;
                        LogItem logret = BLStorData.GetInstance().LogOut.Warn(18001 + (int)device.DevInst, StringResources.GetString455(), 0);
                        returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
                    }
                    // Check for NVM_CW_BIT3_READ_ONLY = 8
                    if ((contractSendForDetect.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT3_READ_ONLY) == NVM_CW_BIT3_READ_ONLY)
                    {
                        // Bit 3 is tested last because its else branch doubles as the pass case
                        // for the whole NVMe check.
                        StorageState = StorageStatusId.DiagnosticWarning;
                        LogItem logret = BLStorData.GetInstance().LogOut.Warn(18001 + (int)device.DevInst, StringResources.GetString456(), 0);
                        returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
                    }
                    else if (StorageState != StorageStatusId.DiagnosticWarning)
                    {
                        // Reached only when bit 3 is clear and no earlier bit fired.
                        // CriticalWarning 0x00 logs the pass message, whereas 0x02 skips it
                        // because bit 1 has already set the warning state.
                        StorageState = StorageStatusId.NoIssuesDetected;
                        LogItem logret = BLStorData.GetInstance().LogOut.Normal(0, StringResources.GetString457(), 0);
                        returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
                    }
                }
                else
                {

                    // get a communication to the services on what to do
                    CDXDataContract StorageHealthStatusReq = BuildSmartHealthStatusStatusCDXContract(device, StringResources.GetString299());

                    // receive the request, convert if needed
                    requestJson = StorageHealthStatusReq.Serialize();
                    // The second round trip, for non-NVMe drives. It is built with the
                    // GetString299 task name instead of the GetString300 name used for the first
                    // request.
                    BLStorData.GetInstance().LogOut.Dbg1(55176, string.Format(StringResources.GetString374(), requestJson), 0);

                    // receive the value, be sure it is converted to a string
                    result = Task.Run(()=>ConnectorHelper.CDXConnection(requestJson)).Result;
                    BLStorData.GetInstance().LogOut.Dbg1(55177, string.Format(StringResources.GetString375(), result), 0);
                    contractSendForDetect.Deserialize(result);

                    // convert the result if needed
                    StorageState = StorageDiagnosticPackage.MapReturnCodeToStatusId(contractSendForDetect.CoreData.ReturnCode.ToString());
                    // The second reply is mapped on its own. If it fails, a warning is reported
                    // even though the first request succeeded.
                    if (StorageState == StorageStatusId.NoIssuesDetected)
                    {
                        // decode the return values
                        SmartHealthStatus.m_CylinderHighRegister = contractSendForDetect.CoreData.DeviceInfo.StorageData.cylinderHighRegister;
                        SmartHealthStatus.m_CylinderLowRegister = contractSendForDetect.CoreData.DeviceInfo.StorageData.cylinderLowRegister;
                        // The wear percentage is stored for the response but plays no part in the
                        // verdict below.
                        SmartHealthStatus.m_SsdWearPercent = contractSendForDetect.CoreData.DeviceInfo.StorageData.di.ssdWearPercent;

                        // test for issues
                        if (contractSendForDetect.CoreData.DeviceInfo.StorageData.cylinderLowRegister == 0x4F && contractSendForDetect.CoreData.DeviceInfo.StorageData.cylinderHighRegister == 0xC2)
                        {
                            // Passes only when the low register is 0x4F and the high register is
                            // 0xC2 together. A swapped or partial match falls through to one of
                            // the warnings.
                            StorageState = StorageStatusId.NoIssuesDetected;
                            LogItem logret = BLStorData.GetInstance().LogOut.Normal(0, StringResources.GetString458(), 0);
                            returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
                        }
                        else if (contractSendForDetect.CoreData.DeviceInfo.StorageData.cylinderLowRegister == 0xF4 && contractSendForDetect.CoreData.DeviceInfo.StorageData.cylinderHighRegister == 0x2C)
                        {
                            // The pair low 0xF4 / high 0x2C gets its own warning message. Every
                            // other register combination gets the generic one below.
                            StorageState = StorageStatusId.DiagnosticWarning;
                            LogItem logret = BLStorData.GetInstance().LogOut.Warn(18001 + (int)device.DevInst, StringResources.GetString459(), 0);
                            returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
                        }
                        else
                        {
                            StorageState = StorageStatusId.DiagnosticWarning;
                            LogItem logret = BLStorData.GetInstance().LogOut.Warn(18001 + (int)device.DevInst, StringResources.GetString460(), 0);
                            returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
                        }
                    }
                    else
                    {
                        // The second request did not map to NoIssuesDetected, so its register
                        // values are not read.
                        StorageState = StorageStatusId.DiagnosticWarning;
                        LogItem logret = BLStorData.GetInstance().LogOut.Warn(18001 + (int)device.DevInst, StringResources.GetString461(), 0);
                        returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
                    }
                }

            }
            else
            {
                // The first request did not map to NoIssuesDetected, so no drive type, health log
                // or register data is read.
                StorageState = StorageStatusId.DiagnosticWarning;
                LogItem logret = BLStorData.GetInstance().LogOut.Warn(18001 + (int)device.DevInst, StringResources.GetString462(), 0);
                returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logret.ReturnCode);
            }

            // Construct Storage return values
            // Task ID
            Guid resultId = Guid.Empty;
            // TryParse leaves resultId as Guid.Empty, without throwing, when TaskID is null or is
            // not a GUID.
            Guid.TryParse(contractSendForDetect.CoreData.TaskID, out resultId);

            // Wraps whatever fields were filled above. On the warning paths that skipped decoding,
            // they stay at their defaults.
            TotalSmartHealthStatusInfo SmartHealthStatusResponseData = new TotalSmartHealthStatusInfo(SmartHealthStatus);

            // Return Context
            string resultReturnCode = contractSendForDetect.CoreData.ReturnCode.ToString();
            BLStorData.GetInstance().LogOut.Dbg2(55143, string.Format(StringResources.GetString377(), resultReturnCode), 0);

            // The looked-up ReturnCode supplies both the error description placed in the response
            // and the WinDiags code kept on this instance.
            ReturnCode returncontext = new ReturnCodeLookup(resultReturnCode).GetReturnCode(resultReturnCode);

            WinDiagsErrorCode = returncontext.WinDiagsCode;
            BLStorData.GetInstance().LogOut.Dbg2(55166, string.Format(StringResources.GetString431(), resultReturnCode), 0);
            BLStorData.GetInstance().LogOut.Dbg2(55167, string.Format(StringResources.GetString432(), returncontext.Code), 0);

            //Send Back the Response to the Solution
            storageTaskResponse = new SmartHealthStatusTaskResponse(
                Name,
                Description,
                returncontext.ErrorDescription,
                startTime,
                DateTime.UtcNow,
                Guid.NewGuid(),
                StringResources.GetString463(),
                StorageState,
                returncode,
                (SolutionType)(-1),
                SmartHealthStatusResponseData);

            // The int cast of the final status is the method's return value. The log-derived
            // returncode is delivered only inside storageTaskResponse.
            return (int)StorageState;
        }

        /// <summary>
        /// This is a static test function. It will be called for static testing
        /// </summary>
        /// <param name="device">Storage Device</param>
        /// <returns>The test context</returns>
        public static CDXDataContract StorageSmartHealthStatusTest(CDXDataContract device)
        {
            // The result starts as a new contract built from the input. If anything below throws,
            // it is rebuilt from the input and returned without the start time, time stamp and
            // return code set below.
            CDXDataContract retcxt = new CDXDataContract(device);
            StorageStatusId StorageState = StorageStatusId.Undefined;

            // Create the return codes
            LogItem log = BLStorData.GetInstance().LogOut.Normal(18033, StringResources.GetString464(), 0);
            // log already holds the entry written just above. That entry becomes the result's
            // ReturnCode unless a later branch writes another, and none does for an NVMe drive
            // with no warning bits set.
            string starttime = UtilitiesHelper.GetUTCNowTimeString();
            StorageState = StorageDiagnosticPackage.MapReturnCodeToStatusId(device.CoreData.ReturnCode.ToString());
            try
            {
                // The the return codes in the connector are properly set. The other return codes are used
                // This means that all we actually need to do is to jump these return codes directly to the
                // next layer up. As we may change these later we will convert these to a diagnostic return code.
                string newreturncode = LoggerEngine.GetLocalCodeValueFromReturnCode(device.CoreData.ReturnCode).ToString();
                // The converted code is written only to the debug log. The result's ReturnCode
                // comes from the last log entry instead.
                BLStorData.GetInstance().LogOut.Dbg2(55163, string.Format(StringResources.GetString378(), newreturncode), 0);
                if (StorageState == StorageStatusId.NoIssuesDetected)
                {
                    // decode the return values
                    if (device.CoreData.DeviceInfo.StorageData.di.DriveType == DRIVE_TYPE_NVME)
                    {

                        // Check for Issues
                        //Check for NVM_CW_BIT0_AVAILABLE_SPARE_LOW = 1
                        if ((device.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT0_AVAILABLE_SPARE_LOW) == NVM_CW_BIT0_AVAILABLE_SPARE_LOW)
                        {
                            // Uses the same bit tests as the live check, but each warning has a
                            // fixed log id from 18035 to 18040 rather than one offset by device
                            // instance. Unlike the live check, no pass message is written for an
                            // NVMe drive.
                            StorageState = StorageStatusId.DiagnosticWarning;
                            log = BLStorData.GetInstance().LogOut.Warn(18035, StringResources.GetString451(), 0);
                            CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(log.ReturnCode);

                        }
                        // Check for NVM_CW_BIT1_TEMPERATURE_THRESHOLD = 2
                        if ((device.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT1_TEMPERATURE_THRESHOLD) == NVM_CW_BIT1_TEMPERATURE_THRESHOLD)
                        {
                            StorageState = StorageStatusId.DiagnosticWarning;
                            log = BLStorData.GetInstance().LogOut.Warn(18036, StringResources.GetString452(), 0);
                            CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(log.ReturnCode);

                        }
                        // Check for NVM_CW_BIT4_VOLATILE_MEMORY_BACKUP_FAILED = 0x10
                        if ((device.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT4_VOLATILE_MEMORY_BACKUP_FAILED) == NVM_CW_BIT4_VOLATILE_MEMORY_BACKUP_FAILED)
                        {
                            StorageState = StorageStatusId.DiagnosticWarning;
                            log = BLStorData.GetInstance().LogOut.Warn(18039, StringResources.GetString453(), 0);
                            CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(log.ReturnCode);

                        }
                        // Check for NVM_CW_BIT5_PERSISTENT_MEM_REGION_READONLY = 0x20
                        if ((device.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT5_PERSISTENT_MEM_REGION_READONLY) == NVM_CW_BIT5_PERSISTENT_MEM_REGION_READONLY)
                        {
                            StorageState = StorageStatusId.DiagnosticWarning;
                            log = BLStorData.GetInstance().LogOut.Warn(18040, StringResources.GetString454(), 0);
                            CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(log.ReturnCode);

                        }
                        // Check for NVM_CW_BIT2_RELIABILITY_DEGRADED = 4
                        if ((device.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT2_RELIABILITY_DEGRADED) == NVM_CW_BIT2_RELIABILITY_DEGRADED)
                        {
                            StorageState = StorageStatusId.DiagnosticWarning;
                            log = BLStorData.GetInstance().LogOut.Warn(18037, StringResources.GetString455(), 0);
                            CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(log.ReturnCode);

                        }
                        // Check for NVM_CW_BIT3_READ_ONLY = 8
                        if ((device.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning & NVM_CW_BIT3_READ_ONLY) == NVM_CW_BIT3_READ_ONLY)
                        {
                            // This test has no else branch, so a clean NVMe drive leaves log
                            // pointing at the entry written before the checks.
                            StorageState = StorageStatusId.DiagnosticWarning;
                            log = BLStorData.GetInstance().LogOut.Warn(18038, StringResources.GetString456(), 0);
                            CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(log.ReturnCode);
                        }
                    }
                    else
                    {
                        // decode the return values
                        StorageState = StorageDiagnosticPackage.MapReturnCodeToStatusId(device.CoreData.ReturnCode.ToString());
                        // The register pair decides the verdict as in the live check. Here it is
                        // read from the contract passed in instead of from a second request.
                        if (StorageState == StorageStatusId.NoIssuesDetected)
                        {
                            // Determine the Smart Tripped yet by looking at the status bytes
                            if (device.CoreData.DeviceInfo.StorageData.cylinderLowRegister == 0x4F && device.CoreData.DeviceInfo.StorageData.cylinderHighRegister == 0xC2)
                            {
                                StorageState = StorageStatusId.NoIssuesDetected;
                                log = BLStorData.GetInstance().LogOut.Normal(0, StringResources.GetString458(), 0);
                                CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(log.ReturnCode);
                            }
                            else if (device.CoreData.DeviceInfo.StorageData.cylinderLowRegister == 0xF4 && device.CoreData.DeviceInfo.StorageData.cylinderHighRegister == 0x2C)
                            {
                                // Both register warnings on this path share log id 18034.
                                StorageState = StorageStatusId.DiagnosticWarning;
                                log = BLStorData.GetInstance().LogOut.Warn(18034, StringResources.GetString459(), 0);
                                CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(log.ReturnCode);
                            }
                            else
                            {
                                StorageState = StorageStatusId.DiagnosticWarning;
                                log = BLStorData.GetInstance().LogOut.Warn(18034, StringResources.GetString460(), 0);
                                CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(log.ReturnCode);
                            }
                        }
                        else
                        {
                            StorageState = StorageStatusId.DiagnosticWarning;
                            log = BLStorData.GetInstance().LogOut.Warn(18033, StringResources.GetString461(), 0);
                            CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(log.ReturnCode);
                        }
                    }
                }
                else
                {
                    // This is not attached - comm errors
                    StorageState = StorageStatusId.DiagnosticWarning;
                    log = BLStorData.GetInstance().LogOut.Warn(18033, StringResources.GetString462(), 0);
                    CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(log.ReturnCode);
                }

                // return the Device contract and log
                retcxt.CoreData.StateInfo.StartTime = starttime;
                retcxt.CoreData.TimeStamp = UtilitiesHelper.GetUTCNowTimeString();
                // int.Parse reads the last log entry's code. A non-numeric code throws and sends
                // control to the catch, which discards these updates.
                retcxt.CoreData.ReturnCode = int.Parse(log.ReturnCode);
            }
            catch
            {
                // Any failure discards all partial updates and returns a contract rebuilt from the
                // input.
                retcxt = new CDXDataContract(device);
            }
            return retcxt;
        }

        /// <summary>
        /// Starts from the device's own CDX model and stamps the task and diagnostic fields. Any
        /// type other than the GetString300 value, including an unexpected string, produces the
        /// GetString299 task name.
        /// </summary>
        private CDXDataContract BuildSmartHealthStatusStatusCDXContract(IDeviceItem deviceItem, string type)
        {
            CDXDataContract ret = deviceItem.ConvertToCDXModel();
            if (type.Equals(StringResources.GetString300()))
            {
                ret.CoreData.TaskName = StringResources.GetString300();
            }
            else
            {
                ret.CoreData.TaskName = StringResources.GetString299();
            }
            ret.CoreData.TaskID = StringResources.GetString165();
            ret.CoreData.Status = StringResources.GetString204();

            ret.CoreData.DiagnosticInfo = new DiagnosticInfo();

            ret.CoreData.DiagnosticInfo.DiagnosticID = StringResources.GetString165();
            // DiagnosticName copies TaskName, so it must be assigned after TaskName has been set.
            ret.CoreData.DiagnosticInfo.DiagnosticName = ret.CoreData.TaskName;

            return ret;
        }

        /// <summary>
        /// This function is called to prepare the return data structure
        /// </summary>
        /// <param name="inComingDeviceContract"></param>
        /// <returns></returns>
        public static CDXDataContract GetSmartReturnContract(CDXDataContract inComingDeviceContract)
        {
            // Fresh StateInfo and DiagnosticInfo objects replace whatever the incoming contract
            // carried in those slots, so earlier state or diagnostic details are dropped.
            CDXDataContract returnSmartStatusDataContract = new CDXDataContract(inComingDeviceContract);
            returnSmartStatusDataContract.CoreData.TaskName = StringResources.GetString299();
            returnSmartStatusDataContract.CoreData.Status = StringResources.GetString204();

            returnSmartStatusDataContract.CoreData.StateInfo = new StateInfo();
            returnSmartStatusDataContract.CoreData.StateInfo.State = StringResources.GetString178();

            returnSmartStatusDataContract.CoreData.DiagnosticInfo = new DiagnosticInfo();
            returnSmartStatusDataContract.CoreData.DiagnosticInfo.DiagnosticName = returnSmartStatusDataContract.CoreData.TaskName;
            returnSmartStatusDataContract.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
            returnSmartStatusDataContract.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();

            return returnSmartStatusDataContract;
        }

        /// <summary>
        /// This function builds the result stored in the data for contract passed out
        /// </summary>
        /// <param name="inComing"></param>
        /// <returns></returns>
        public static CDXDataContract GetOutputData(CDXDataContract inComing)
        {
            // Builds property entries from the incoming contract. A non-NVMe drive gets 3, an NVMe
            // drive with a health log gets 8, and an NVMe drive without one gets 1, with self-test
            // status always last.
            CDXDataContract results = new CDXDataContract(inComing);
            PropertyItem propItem = null;
            // Replaces any properties already present on the copy before the new list is filled.
            results.CoreData.DeviceInfo.DevProperties = new DevProperties();

            if (results.CoreData?.DeviceInfo?.StorageData != null)
            {
                // The drive type picks the property set. All values are read from inComing, not
                // from the copy being filled.
                if (results.CoreData.DeviceInfo.StorageData.di.DriveType != DRIVE_TYPE_NVME)
                {
                    propItem = new PropertyItem();
                    propItem.Name = StringResources.GetString465();
                    propItem.IsArray = false;
                    propItem.Type = StringResources.GetString466();
                    propItem.CIMType = StringResources.GetString467();
                    // Register values are stored as decimal text, so 0xC2 becomes "194".
                    propItem.Value = inComing.CoreData.DeviceInfo.StorageData.cylinderHighRegister.ToString();
                    results.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));

                    propItem = new PropertyItem();
                    propItem.Name = StringResources.GetString468();
                    propItem.IsArray = false;
                    propItem.Type = StringResources.GetString466();
                    propItem.CIMType = StringResources.GetString467();
                    propItem.Value = inComing.CoreData.DeviceInfo.StorageData.cylinderLowRegister.ToString();
                    results.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));
                }
                else
                {
                    if (inComing.CoreData.DeviceInfo?.StorageData?.di?.nvmeHealthLog != null)
                    {
                        propItem = new PropertyItem();
                        propItem.Name = StringResources.GetString437();
                        propItem.IsArray = false;
                        propItem.Type = StringResources.GetString438();
                        propItem.CIMType = StringResources.GetString439();
                        propItem.Value = inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.CriticalWarning.ToString();
                        results.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));

                        propItem = new PropertyItem();
                        propItem.Name = StringResources.GetString440();
                        propItem.IsArray = false;
                        propItem.Type = StringResources.GetString438();
                        propItem.CIMType = StringResources.GetString439();
                        propItem.Value = inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.AvailableSpare.ToString();
                        results.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));

                        propItem = new PropertyItem();
                        propItem.Name = StringResources.GetString441();
                        propItem.IsArray = false;
                        propItem.Type = StringResources.GetString438();
                        propItem.CIMType = StringResources.GetString439();
                        propItem.Value = inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.AvailableSpareThreshold.ToString();
                        results.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));

                        propItem = new PropertyItem();
                        propItem.Name = StringResources.GetString442();
                        // Multi-byte counters are passed as one string per byte and are not
                        // combined into a number here. For example, bytes {0x10, 0x27} arrive as
                        // "16" and "39".
                        propItem.IsArray = true;
                        propItem.Type = StringResources.GetString443();
                        propItem.CIMType = StringResources.GetString439();
                        propItem.ValueArray = ByteArrayToStringArray(inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.PowerCycle);
                        results.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));

                        propItem = new PropertyItem();
                        propItem.Name = StringResources.GetString444();
                        propItem.IsArray = true;
                        propItem.Type = StringResources.GetString443();
                        propItem.CIMType = StringResources.GetString439();
                        propItem.ValueArray = ByteArrayToStringArray(inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.PowerOnHours);
                        results.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));

                        propItem = new PropertyItem();
                        propItem.Name = StringResources.GetString445();
                        propItem.IsArray = true;
                        propItem.Type = StringResources.GetString443();
                        propItem.CIMType = StringResources.GetString439();
                        propItem.ValueArray = ByteArrayToStringArray(inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.UnsafeShutdowns);
                        results.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));

                        propItem = new PropertyItem();
                        propItem.Name = StringResources.GetString446();
                        propItem.IsArray = true;
                        propItem.Type = StringResources.GetString443();
                        propItem.CIMType = StringResources.GetString439();
                        propItem.ValueArray = ByteArrayToStringArray(inComing.CoreData.DeviceInfo.StorageData.di.nvmeHealthLog.MediaErrors);
                        results.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));
                    }
                }
                // Added for every drive type whenever StorageData is present, after any
                // type-specific entries.
                propItem = new PropertyItem();
                propItem.Name = StringResources.GetString469();
                propItem.IsArray = false;
                propItem.Type = StringResources.GetString438();
                propItem.CIMType = StringResources.GetString439();
                propItem.Value = inComing.CoreData.DeviceInfo.StorageData.selfTestStatus.ToString();
                results.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(propItem));
            }

            return results;
        }
        /// <summary>
        /// A null input gives an empty array rather than null, so callers can assign the result
        /// directly. Otherwise each byte becomes its decimal string in the same position; for
        /// example, {0x01, 0xFF} gives {"1", "255"}.
        /// </summary>
        private static string[] ByteArrayToStringArray(byte[] bytes)
        {
            string[] returnArray = new string[0];
            if (bytes != null)
            {
                int length = bytes.Length;
                int index = 0;
                returnArray = new string[length];
                while (index < length)
                {
                    returnArray[index] = bytes[index].ToString();
                    ++index;
                }
            }
            return returnArray;
        }

    }
}
