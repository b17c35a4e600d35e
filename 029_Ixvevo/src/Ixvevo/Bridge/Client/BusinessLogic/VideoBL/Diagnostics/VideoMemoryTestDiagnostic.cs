/*
 * Runs a video memory test on each video device through a native library and turns the output into
 * diagnostic results. The per-device path runs RunDiagnosticAsync(device), then ExecuteDiagnostic,
 * then VideoMemoryTest, which loads the library, passes the device model as JSON, reads the JSON
 * reply and unloads the library. ExecuteDiagnostic deserializes that reply into holderContract,
 * maps its return code with ReturnCodeMapper, and converts the code's severity to a VideoStatusId.
 * holderContract, WinDiagsErrorCode, progressCounter and the cached device list persist across
 * runs and devices, and the library handle is static and shared by all instances.
 */
using CDXCore.Interfaces;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using App.Strings;
using CodeMapping;
using Newtonsoft.Json;


namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics
{
    /// <summary>
    /// Diagnostic detects issues related to Video Memory.
    /// </summary>
    public class VideoMemoryTestDiagnostic : BaseDiagnostic, IVideoDiagnostic
    {

        #region Instance Members
        #region Public Methods

        #region RunDiagnosticAsync

        /// <summary> Runs the diagnostic asynchronously to check for issues related to video management.</summary>
        /// <param name="VideoDiagnostic">An object implementing IVideoDiagnostic with which to run diagnostics.</param>
        /// <returns>A collection of DiagnosticResult objects, one per video device.</returns>
        public async Task<IList<BaseDiagnosticResult>> RunDiagnosticAsync(IVideoDiagnostic VideoDiagnostic)
        { 
            IList<BaseDiagnosticResult> ret = new List<BaseDiagnosticResult>();

            // The device list is fetched once per instance and cached, so later calls reuse it.
            if (VideoDeviceList == null)
            {
                VideoDeviceList = await DeviceCollector.GetSystemDevices(DiagnosticModule.Video);
            }
            
            foreach (var device in VideoDeviceList)
            {
                // Each device is run through the IVideoDiagnostic passed in, which need not be
                // this instance.
                var result = await VideoDiagnostic.RunDiagnosticAsync(device); // run diagnostic on video device and store result.
                ret.Add(result);
                new EventClass(result.DiagnosticResponse);
                ResultManager resultManager = new ResultManager(result);
                // The event log write and fail-ID generation run once per task response key. A
                // result from the exception path can have no keys, and then neither runs.
                foreach (TaskResponse task in result.TaskResponses.Keys)
                { 
                    resultManager.WriteResultsToEventLog(0x87);
                    FailIdHelper.GenerateSoftwareFailId(task);
                }
            }
            return ret;
        }

        #endregion //RunDiagnosticAsync

        #region RunDiagnosticAsync for a single device

        /// <summary> Runs the video memory test on a single device and builds its diagnostic result. </summary>
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            Dictionary<TaskResponse, List<ISolution>> taskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            List<ISolution> solutionList = new List<ISolution>();

            try
            {
                //calling video memory test
                m_videoMemoryTestProgress = progressCounter++;
                // Progress uses progressCounter, which starts at 1 and is never reset. On a first
                // run with no cancellation, the updates here and in ExecuteDiagnostic pass 1, 2,
                // 3, 4 and 5, giving 40, 60, 80, 100 and then 100 again, because (5+1)/5 is capped
                // at 1.0. On later devices every update gives 100.
                UpdateVideoMemoryTestProgress(m_videoMemoryTestProgress);
                // The int status that ExecuteDiagnostic returns is discarded; only the out values
                // are used. ExecuteDiagnostic always sets troubleshooter to null, so the solution
                // list stays empty.
                ExecuteDiagnostic(out VideoTaskResponse videoMemoryTestTaskResponse, out IVideoTroubleshooter troubleshooter, device); 


                m_videoMemoryTestProgress = progressCounter++;
                UpdateVideoMemoryTestProgress(m_videoMemoryTestProgress);

                if (troubleshooter is not null)
                    solutionList.Add((ISolution)troubleshooter);

                // Once this entry is added, an exception in the lines below still leaves it in the
                // dictionary that the catch path returns.
                taskResponses.Add((TaskResponse)videoMemoryTestTaskResponse, solutionList);

                EventClass diagnosticResponse = new((TaskResponse)videoMemoryTestTaskResponse);
                // TestId 1 and TestType 20 are fixed values, passed as they stand.
                EventClass.WinDiagsVersionInfo wdtInfo = new();
                wdtInfo.TestId = 1;
                wdtInfo.TestType = 20;
                diagnosticResponse.SetWinDiagsTestInfo(wdtInfo);
                // ExecuteDiagnostic sets WinDiagsErrorCode only when mapping produced a non-empty
                // code. Otherwise the field still holds its initial empty string or the value from
                // an earlier device.
                diagnosticResponse.SetErrorCode(WinDiagsErrorCode);
                diagnosticResponse.SetServiceCode(string.Empty);
                // Called last, after the test info and the codes have been set on the response.
                diagnosticResponse.PopulatePassOrFailId();

                // Success returns a BaseDiagnosticResult that carries the event response; the
                // catch path returns a VideoDiagnosticResult without one.
                return new BaseDiagnosticResult(taskResponses, device, diagnosticResponse);

            }
            catch
            {
                return new VideoDiagnosticResult(taskResponses, device);
            }

        }

        #endregion
        #endregion
        #region Private Methods

        #region ExecuteDiagnostic & VideoMemoryTest
        /// <summary>
        /// Runs one test and builds its task response, checking CancellationPending between stages.
        /// When a check finds a cancellation, control falls to the end, which builds the response
        /// from whatever returnCode and responseStatus hold at that point.
        /// </summary>
        private int ExecuteDiagnostic(out VideoTaskResponse result, out IVideoTroubleshooter troubleshooter,
                                                       IDeviceItem device)
        {
            troubleshooter = null;           
            DateTime StartTime = DateTime.UtcNow;
            string videoMemoryTestInputDataJson = string.Empty;
            VideoStatusId responseStatus = VideoStatusId.Undefined;

            CDXDataContract coeStructure = device.ConvertToCDXModel();

            // Default used by the fallback when cancellation comes before mapping: code GetText145
            // with GetText44 in every other field, while responseStatus stays Undefined.
            ReturnCode returnCode = new(StringTable.GetText145(), StringTable.GetText44(), 
                                             StringTable.GetText44(), StringTable.GetText44(), StringTable.GetText44(), StringTable.GetText44() );

            m_videoMemoryTestProgress = progressCounter++;
            UpdateVideoMemoryTestProgress(m_videoMemoryTestProgress);            

            if (!CancellationPending)
            {              
                // The device model is tagged with the test name and ID before it is serialized as
                // the native test's input.
                coeStructure.CoreData.TaskName = StringTable.GetText39();
                coeStructure.CoreData.TestName = StringTable.GetText39();
                coeStructure.CoreData.TestID = StringTable.GetText194();


                videoMemoryTestInputDataJson = JsonConvert.SerializeObject(coeStructure);

                if (!CancellationPending)
                {                  
                    m_videoMemoryTestProgress = progressCounter++;
                    UpdateVideoMemoryTestProgress(m_videoMemoryTestProgress);


                    string operatorOutputDataJson = VideoMemoryTest(videoMemoryTestInputDataJson);

                    m_videoMemoryTestProgress = progressCounter++;
                    UpdateVideoMemoryTestProgress(m_videoMemoryTestProgress);              

                    // holderContract is one object reused for every run and device, so this
                    // overwrites the previous data. The fallback below reads TestVersion from it
                    // even when cancellation stopped the run before this line.
                    holderContract.Deserialize(operatorOutputDataJson);                  

                    if (!CancellationPending)
                    {

                        // The numeric return code from the native output is mapped as a string for
                        // the Video module. The full type name of this class is passed to pick the
                        // test-specific mapping.
                        ReturnCodeMapper returnCodeMapper = new(holderContract.CoreData.ReturnCode.ToString(), DiagnosticModule.Video);

                        returnCode = returnCodeMapper.GetReturnCodeforTest(this.GetType().ToString());

                        // When mapping yields no code, the raw return code from the native output
                        // stays in holderContract and WinDiagsErrorCode keeps its earlier value.
                        if (returnCode != null && returnCode.Code != null && returnCode.Code.Length > 0)
                        {
                            holderContract.CoreData.ReturnCode = returnCode.CodeAsInt;
                            WinDiagsErrorCode = returnCode.WinDiagsCode;
                        }
                        if (!CancellationPending)
                        {
                            CDXCmnData.GetInstance().LogOut.Dbg2(0, String.Format(StringTable.GetText195(), coeStructure.CoreData.DeviceInfo.Name, operatorOutputDataJson));
                            responseStatus = GetVideoStatusCodeForErrorCode(holderContract.CoreData.ReturnCode);

                            if (!CancellationPending)
                            {
                                // On normal completion the native output's message becomes the
                                // error description. The test GUID is parsed from the same
                                // string-table entry that was used as TestID, and new Guid throws
                                // FormatException if that text is not in GUID form.
                                result = new VideoTaskResponse(Name, Description, holderContract.CoreData.ReturnMessage, StartTime,
                                                      DateTime.UtcNow, new Guid(StringTable.GetText194()), holderContract.CoreData.TestVersion,
                                                      responseStatus, holderContract.CoreData.ReturnCode, SolutionType.no_solutions);

                                // 99 marks the end of ExecuteDiagnostic; the caller's next
                                // progress update overwrites it.
                                m_videoMemoryTestProgress = 99;
                                return (int)responseStatus;
                            }
                        }
                    }

                }

            }

            m_videoMemoryTestProgress = 99;
            // This point is reached only after a cancellation check was true, so clearing the flag
            // lets the next run proceed. The response uses returnCode, which is still the default
            // unless the cancellation came after mapping.
            CancellationPending = false;

            result = new VideoTaskResponse(Name, Description, returnCode.ErrorDescription, StartTime,
                               DateTime.UtcNow, new Guid(StringTable.GetText194()), holderContract.CoreData.TestVersion,
                               responseStatus, returnCode.CodeAsInt, SolutionType.no_solutions);

            return (int)responseStatus;
            
        }



        /// <summary>
        /// Calls the native video test with the input JSON and returns either the library's output
        /// or a string built by Serialize that describes the failure.
        /// </summary>
        public static string VideoMemoryTest(string videoMemoryTestInputDataJson)
        {
            string outPutStr = StringTable.GetText44();
            IntPtr oper_ptr = IntPtr.Zero;                     
            UInt16 count = 1000;
            int rtnCode = -1;
            int cdxcode = -1;
            string clientVersion = StringTable.GetText196();


            // The static handle is cleared before loading, so when loading fails, the unload in
            // finally has no handle from an earlier call to free.
            _handleVideoTests = IntPtr.Zero;

            // Input must be non-null, non-empty and different from GetText197; any other input
            // goes to the final else without loading the library.
            if (videoMemoryTestInputDataJson != null && videoMemoryTestInputDataJson.Length > 0 && videoMemoryTestInputDataJson != StringTable.GetText197())
            {
                try
                {
                    if (LoadVideoDiagDll() )
                    {
                        // Test selector 1 and the input JSON go to the native function, which
                        // returns its output through oper_ptr. rtnCode is used only in the failure
                        // strings below.
                        rtnCode = NativeMethods.CallVideoTestFromSDK( 1, videoMemoryTestInputDataJson, out oper_ptr );

                        if (oper_ptr != IntPtr.Zero)
                        {
                            // The output pointer is read as a UTF-16 string.
                            outPutStr = Marshal.PtrToStringUni(oper_ptr);
                            oper_ptr = IntPtr.Zero;
                        }
                        else
                        {
                            // 900000 + 1000 + 999 = 901999 when the library returned no output
                            // pointer. This branch, like the load and exception branches, passes
                            // cdxcode as the return code; the other branches pass rtnCode.
                            cdxcode = 900000 + (int)count + 999;
                            outPutStr = Serialize(StringTable.GetText39(), StringTable.GetText194(), clientVersion,
                                                       cdxcode.ToString(),
                                                       StringTable.GetText198() + rtnCode.ToString(), StringTable.GetText199());
                        }                        
                    }
                    else
                    {
                        // Library not loaded: 900000 + 1000 + 996 = 901996.
                        cdxcode = 900000 + (int)count + 996;
                        outPutStr = Serialize(StringTable.GetText39(), StringTable.GetText194(), clientVersion,
                                                          cdxcode.ToString(),
                                                          StringTable.GetText200(), StringTable.GetText199());
                    }
                }
                catch (Exception ex)
                {
                    // An exception from loading or from the native call gives 901995, and the
                    // message holds the exception text and rtnCode, which is still -1 if the call
                    // never returned.
                    cdxcode = 900000 + (int)count + 995;
                    outPutStr = Serialize(StringTable.GetText39(), StringTable.GetText194(), clientVersion,
                                                          cdxcode.ToString(),
                                                          StringTable.GetText201() + ex.Message + StringTable.GetText202() + rtnCode.ToString(), StringTable.GetText199());
                }
                finally
                {
                    
                    // UnLoadVideoDiagDLL returns false both when no handle was loaded and when
                    // FreeLibrary fails. That result matters only if outPutStr still holds its
                    // initial GetText44 value.
                    if (!UnLoadVideoDiagDLL())
                    {
                        if (outPutStr == StringTable.GetText44())
                        {
                            cdxcode = 900000 + (int)count + 997;
                            outPutStr = Serialize(StringTable.GetText39(), StringTable.GetText194(), clientVersion,
                                                                       rtnCode.ToString(),
                                                                       StringTable.GetText203(), StringTable.GetText199());
                        }
                    }
                    

                }
            }
            else
            {
                // For rejected input rtnCode is still -1, because no native call was made.
                cdxcode = 900000 + (int)count + 994;
                outPutStr = Serialize(StringTable.GetText39(), StringTable.GetText194(), clientVersion,
                                                            rtnCode.ToString(),
                                                            StringTable.GetText204() + rtnCode.ToString(), StringTable.GetText199());
            }


            return outPutStr;

        }

        #endregion

        /// <summary>  Determines the VideoStatusId based on the return code severity </summary>
        /// <param name="returnCode"> The return code to process. </param>
        /// <returns>
        /// The VideoStatusId indicating the processing status of the Video management operation.
        /// </returns>
        private VideoStatusId GetVideoStatusCodeForErrorCode(int returnCode)
        {
            // A shared log service derives the severity from the return code. FixSucceeded and
            // FixFailed both count as IssueDetected, Fixable counts as FixNotRun, and any other
            // severity leaves Undefined.
            int returnSeverity = CDXCmnData.GetInstance().LogOut.GetSeverityFromReturnCode(returnCode);
            VideoStatusId videoStatusCode = VideoStatusId.Undefined;
            switch (returnSeverity)
            {
                case (int)ReturnCodeSeverity.NoErrorsDetected:
                    videoStatusCode = VideoStatusId.NoIssuesDetected;
                    break;
                case (int)ReturnCodeSeverity.FixSucceeded:
                    videoStatusCode = VideoStatusId.IssueDetected;
                    break;
                case (int)ReturnCodeSeverity.FixFailed:
                    videoStatusCode = VideoStatusId.IssueDetected;
                    break;
                case (int)ReturnCodeSeverity.Fixable:
                    videoStatusCode = VideoStatusId.FixNotRun;
                    break;
                default:
                    break;
            }

            return videoStatusCode;
        }

        #endregion // Private methods






        /// <summary>  Loads the video test DLL onto the client side and returns a boolean of whether it was successful in doing so. </summary>
        /// <returns> a boolean indicating whether we were able to load the dll or not  </returns>
        public static bool LoadVideoDiagDll()
        {
            bool success = false;
            try
            {
                // The library is loaded only if a file exists at the GetText205 path. Success
                // requires LoadLibrary to return a non-zero handle, which is kept in the static
                // field for UnLoadVideoDiagDLL. Exceptions are caught and give false.
                FileInfo vidTestDllPathFirstLook = new FileInfo(StringTable.GetText205());

                if (vidTestDllPathFirstLook.Exists)
                {
                    _handleVideoTests = NativeMethods.LoadLibrary(StringTable.GetText205());

                    if (_handleVideoTests != IntPtr.Zero)
                    {
                        success = true;
                    }
                }
                else
                {
                    Directory.GetCurrentDirectory();
                }
                
            }
            catch (Exception e)
            {
                string _ = e.Message;
            }

            return success;
        }

        /// <summary>  Unloads the video test DLL and returns a boolean of whether it was successful in doing so. </summary>
        /// <returns> a boolean indicating whether we were able to unload the dll or not  </returns>
        public static bool UnLoadVideoDiagDLL()
        {
            bool result = false;
            if (_handleVideoTests != IntPtr.Zero)
            {
                try
                {
                    // The handle is not reset after being freed; VideoMemoryTest clears it before
                    // each load.
                    result = NativeMethods.FreeLibrary(_handleVideoTests);
                }
                catch (Exception e)
                {
                    string _ = e.Message;
                }

            }
            return result;
        }


       
        /// <summary>
        /// Concatenates string-table pieces: GetText206 opens the string, each of the six values
        /// follows its own prefix, the first five are each followed by GetText208, the last by
        /// GetText98, and GetText214 closes it. Values are inserted as given. ExecuteDiagnostic
        /// reads the result back through holderContract.Deserialize.
        /// </summary>
        private static string Serialize(string testName, string testID, string testVersion,
                                         string returnCode, string returnMessage, string returnAttributes)
        {
            return (StringTable.GetText206() + StringTable.GetText207() + testName + StringTable.GetText208() +
                    StringTable.GetText209() + testID + StringTable.GetText208() +
                    StringTable.GetText210() + testVersion + StringTable.GetText208() +
                    StringTable.GetText211() + returnCode + StringTable.GetText208() +
                    StringTable.GetText212() + returnMessage + StringTable.GetText208() +
                    StringTable.GetText213() + returnAttributes + StringTable.GetText98() +
                    StringTable.GetText214());
        }

        #region ProgressUpdates       

        /// <summary>
        ///  updates the progress (%complete) of the videoMemoryTest.
        /// </summary>
        public void UpdateVideoMemoryTestProgress(int progressIncrement)
        {
            // Treats the step as part of five: step 2 gives (2+1)/5 = 0.6, which is 60, and step 4
            // or above reaches at least 1.0 and is capped at 100. The result replaces whatever
            // value the caller stored just before.
            double progress = (double)(progressIncrement + 1) / (double)(5); 
            if (progress > 1.0)
                progress = 1.0;

            m_videoMemoryTestProgress = (int)(progress * 100.0);
            CDXCmnData.GetInstance().LogOut.Dbg2(55024, StringTable.GetText215() + m_videoMemoryTestProgress.ToString());
        }
       
        #endregion //Progress Updates

        #region Instance Properties

        /// <value> The diagnostic ID for the BaseDiagnostic </value>
        public override string Name { get; }

        /// <value> The diagnostic description for the BaseDiagnostic </value>
        public override string Description { get; }

        /// <value> The current DiagnosticId for the BaseDiagnostic </value>
        public int VideoDiagnosticId { get; }

        /// <value> The current DiagnosticId for the BaseDiagnostic </value>
        public int DiagnosticId { get; }

        /// <value> The current holderContract for the BaseDiagnostic </value>
        public CDXDataContract holderContract { get; }

        /// <value> The current Progress for the BaseDiagnostic </value>
        public int m_videoMemoryTestProgress { get; set; }

        /// <value> A string representing the error code returned by WinDiags </value>
        private string WinDiagsErrorCode = string.Empty;


        /// <value> 
        /// An integer representing the test number.
        /// Mostly used  to update the progress bar for the troublehsooter.
        /// </value>
        private int progressCounter = 1;


        /// <summary> Gets the minimum supported version of Fusion that the diagnostic can run on </summary>
        /// <returns> The minimum Fusion version supported as a Version object </returns>
        public Version MinimumFusionVersion { get; set; }

        #region Private Instance Properties
        /// <summary>A list of all <see cref="IDeviceItem"> IDeviceItems </see> associated with the video subsystem. </summary>
        /// <returns>a list of IDeviceItem's.</returns>
        private IList<IDeviceItem> VideoDeviceList { get; set; }

        /// <summary> Gets or Sets a value indicating whether there is a cancellation request pending </summary>
        public override bool CancellationPending 
        { 
            // ExecuteDiagnostic reads this between stages and sets it back to false when it stops
            // a run early.
            get; 
            set; 
        }
        #endregion  //properties
        #endregion  //instance properties

        #region ConstructorSection

        #region Constructors
        /// <summary>
        /// Constructs a new VideoMemoryTestDiagnostic object.
        /// </summary>
        public VideoMemoryTestDiagnostic() : base(StringTable.GetText149())
        {
            // Name and Description come from the string table and go into every task response this
            // instance builds.
            Name = StringTable.GetText192();
            Description = StringTable.GetText193();
            VideoDiagnosticId = 0;
            DiagnosticId = VideoDiagnosticId;
            // Created once and reused by every run and device of this instance.
            holderContract = new CDXDataContract();
            MinimumFusionVersion = new Version(1, 55);
        }


        #endregion //constructors
        #endregion //constructor_section
        #region Static variables       
       
        /// <summary> 
        /// A handle to the video main dll
        /// </summary>
        private static IntPtr _handleVideoTests = IntPtr.Zero;

        #endregion // Static variables
        #endregion // Instance Members
    }
}
