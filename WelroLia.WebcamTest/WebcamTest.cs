// The piece of WebcamTest (015) that is in none of its files: the debug output the access check
// writes, the request to turn on the camera privacy setting, the launch of the test window, and
// the constructors of its LocalizedContent and of WebcamTestWindow (whose xaml code-behind
// constructor did not come with the program).
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using Tuples;
using Windows.System;

namespace WelroLia
{
    public partial class WebcamTest
    {
        public partial class LocalizedContent
        {
            public LocalizedContent()
            {
            }

            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }
        }

        /// <summary>
        /// Writes a line to the debug output and to the run log.
        /// </summary>
        private void SystemOutput(string msg)
        {
            Debug.WriteLine(msg);
            AppendLog(msg);
        }

        /// <summary>
        /// Opens the camera page of the Windows privacy settings so the user can allow camera access.
        /// </summary>
        private static async Task EnableCameraSettingAsync()
        {
            await Launcher.LaunchUriAsync(new Uri("ms-settings:privacy-webcam"));
        }

        /// <summary>
        /// Shows the camera the GUI selected in the test window and ends the test with the user's
        /// answer: Yes passes, No fails with UserDidNotSeeVideo.
        /// </summary>
        private void LaunchTestWindow(DeviceInfoEventArgs request)
        {
            WebcamTestWindow window = new WebcamTestWindow(this, request.Index, request.DeviceId, request.Name);
            if (Owner != null)
            {
                window.Owner = Owner;
            }
            window.ShowDialog();
            AppendLog($"{request.Name}: {(window.TestPassed ? "video seen" : "video not seen")}");
            if (window.TestPassed)
            {
                testPassed = true;
                Pass();
            }
            else
            {
                ErrorNumber = (int)WebcamResultMetadata.ErrorCode.UserDidNotSeeVideo;
                Fail();
            }
        }
    }

    public partial class WebcamTestWindow
    {
        public WebcamTestWindow(WebcamTest localizer, int deviceIndex, string wmiDeviceId, string title)
        {
            InitializeComponent();
            Localizer = localizer;
            DeviceIndex = deviceIndex;
            WmiDeviceId = wmiDeviceId;
            windowTitle = title ?? string.Empty;
            Loaded += WebcamTestWindow_Loaded;
            Closed += MyMainWindow_Closed;
        }
    }
}
