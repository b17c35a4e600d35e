using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Versioning;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Interop;
using Windows.Media.Capture;
using Windows.Devices.Enumeration;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Events;
using ToolFrameworkPackage.HardwareDiscovery;

namespace WelroLia
{
    /// <summary>
    /// The IXVEVO WebCamera Test tool
    /// </summary>
    public partial class WebcamTest : InteractiveTestBase
    {

        /// <summary>
        /// Probes camera permission by actually initializing a video-only capture, since a
        /// successful InitializeAsync is the shown signal that access is allowed.
        /// </summary>
        private static async Task<bool> CheckCameraAccessAsync()
        {
            // Video-only mode keeps the probe from also requiring microphone access, so a denied
            // microphone does not count as a denied camera.
            MediaCaptureInitializationSettings settings = new MediaCaptureInitializationSettings
            {
                StreamingCaptureMode = StreamingCaptureMode.Video
            };

            // The capture object is disposed once the check completes, so the camera is not held
            // afterwards.
            MediaCapture mediaCapture = new MediaCapture();
            // Only UnauthorizedAccessException is turned into false; any other failure from
            // InitializeAsync propagates to the caller.
            try
            {
                // With no device selected in the settings, the default video capture device is
                // used for this check.
                await mediaCapture.InitializeAsync(settings);
                // Reaching this line means initialization completed without throwing, which is
                // taken as access granted.
                return true; // If this succeeds, you have access to the camera
            }
            catch (UnauthorizedAccessException)
            {
                // Denied access is reported as false instead of throwing, so the caller can show
                // the enable-camera suggestion.
                return false; // Camera access is denied
            }
            finally
            {
                mediaCapture.Dispose();
            }
        }

        /// <summary>
        /// Determines whether at least one video capture device is present
        /// </summary>
        /// <returns>True if a video capture device was found, false otherwise</returns>
        private static async Task<bool> HasVideoCaptureDeviceAsync()
        {
            // Any count above zero counts as present; an empty collection yields false rather than
            // an error.
            DeviceInformationCollection devices = await DeviceInformation.FindAllAsync(DeviceClass.VideoCapture);
            return devices.Count > 0;
        }

        /// <summary>
        /// Run Test
        /// </summary>
        /// <param name="duration">The maximum duration the test is to be executed</param>
        /// <param name="framework">The framework context the tool can interact with</param>
        /// <param name="instance">The WMI instance</param>
        /// <param name="commandLineArgs">If non-null/empty, these arguments will be used to configure the test that was run</param>
        /// <returns>The result of the webcam test</returns>
        public async Task<ITestResult> RunTestAsync(TimeSpan duration, IFrameworkContext framework, string instance, string commandLineArgs)
        {
            // Start driver capture early
            var driverQueryTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.Camera);

            // Per-run state is reset first because the same instance can run the test again, and
            // stale cancellation, error numbers or log text would otherwise leak into this run.
            _isCancelled = false;
            Instance = instance;
            ErrorNumber = 0;
            // A new builder starts each run so the log written at the end only holds this run's
            // lines.
            logMsg = new StringBuilder();
            // The discovered list is captured once and passed to AssignMatchingCamera as the set
            // to match each webcam against.
            IEnumerable<WebcamEventArgs> webcams = DiscoveredWebcams.Data; //Save webcam Queue Data
            // The access check runs before any listing so that a denied camera ends the test early
            // with the user's answer instead of starting the view.
            if (!(await CheckCameraAccessAsync()))
            {
                // Notification to customers so they can enable cameras
                FrameworkContext.FireTestDataReceived(IsLanguageMatch().SuggestionEnableCamera);

                // In the denied path the result comes from the user's prompt answer, so this waits
                // for it before cleanup and result building.
                await WaitForUserResult();
                // Cleanup and logging happen before the result is built so the returned metadata
                // and log reflect the finished run.
                CleanupTest();
                Log(logMsg.ToString());
                // The metadata is read once so the logged text and the returned result use the
                // same object; a null value adds nothing to LogData.
                IResultMetaData resultMetaData = ResultMetaData;
                FrameworkContext.LogData += resultMetaData?.ToString();
                return new BoolTestResult(promptResult.Evaluate(), IsLanguageMatch().WebcamFunctioning, resultMetaData);
            }

            // List all webcams so we can select the appropriate one
            if (DiscoveredWebcams.Data.Count() > 0 && string.IsNullOrEmpty(instance))
            {
                // With no instance given, every discovered webcam is matched and logged so the
                // tester can choose one.
                foreach (WebcamEventArgs webcam in DiscoveredWebcams.Data)
                {
                    // Matching happens before logging so each logged entry already carries any
                    // matched details.
                    AssignMatchingCamera(webcams, webcam);
                    AppendLog(webcam.ToString());
                }
                // Notify the framework of the discovered webcams that we found for the TesterApp
                FrameworkContext.FireTestDataReceived(DiscoveredWebcams);
            }
            else
            {
                // List a webcam associated with the passed instance
                var foundWebcams = DiscoveredWebcams.Data.Where(x => x.Instance.Equals(instance, StringComparison.InvariantCultureIgnoreCase));
                // Matching is case-insensitive and culture-invariant, so an instance that differs
                // only in letter case still matches; if none match, nothing is logged and an empty
                // set is reported.
                foreach (WebcamEventArgs webcam in foundWebcams)
                {
                    // Same matching and logging as the full list, but limited to webcams whose
                    // Instance equals the one passed in.
                    AssignMatchingCamera(webcams, webcam);
                    AppendLog(webcam.ToString());
                }
                // Notify the framework of the discovered webcams that we found for the TesterApp
                FrameworkContext.FireTestDataReceived(foundWebcams);
            }

            // Start CameraView with the default Test Selection
            ITestResult interactiveResult = await ExecuteBase(duration, framework, instance, commandLineArgs);

            // The log is written after the interactive test finishes so it includes everything
            // appended during the camera view.
            Log(logMsg.ToString());
            // The driver query was started before the access check so it runs alongside the test;
            // it is awaited only here, after the interactive part. The early-return path for
            // denied access skips this step and never awaits it.
            await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverQueryTask, DriverCategory.Camera);

            // The interactive result is returned as-is; the driver step only logs and does not
            // change it.
            return interactiveResult;
        }
    }
}
