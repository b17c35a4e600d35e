using System;
using System.Collections.Generic;
using System.Linq;
using App.Text;
using ToolFrameworkPackage;
using ToolFrameworkPackage.HardwareDiscovery;

namespace WelroLia
{
    public class WebcamResultMetadata : ResultMetaData
    {
        public enum ErrorCode : int
        {
            NoErrorFound,
            UserDidNotSeeVideo
        }

        public enum ToolName
        {
            WebCam = 8192
        }

        public string Instance;
        public bool IsUserCancelled { set; get; }
        public IEnumerable<WebcamEventArgs> DiscoveredWebcams;
        protected virtual ETestResult Result
        {
            get
            {
                // Cancellation is checked before ToolError, so a skipped run never reports Fail.
                if (IsCancelled) return ETestResult.Skipped;
                else if (ToolError == 0) return ETestResult.Pass;
                else return ETestResult.Fail; 
            }
        }
        [Ceement("d32")]
        protected string CeementResult { get { return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString(StringTable.GetString102()); } } 
        public override bool IsCancelled
        {
            // A user cancel wins. With no Instance, the test is skipped only when no discovered
            // camera has WMI data; with an Instance, it is skipped when that camera is missing or
            // lacks WMI data.
            get { return IsUserCancelled ? IsUserCancelled : string.IsNullOrEmpty(Instance) ? DiscoveredWebcams.All(b => b.WmiCamera == null) : !(DiscoveredWebcams.FirstOrDefault(IsThisCamera) is WebcamEventArgs cam) || cam.WmiCamera == null; }
            set { base.IsCancelled = value; }
        }
        public override bool ForceCancelToPass
        {
            get => false;
            set { }
        }
        public override int ToolError
        {
            get
            {
                if (string.IsNullOrEmpty(Instance))
                {
                    // Only the first camera with WMI data is checked; a nonzero device error code
                    // there overrides ErrorNumber.
                    if (DiscoveredWebcams.FirstOrDefault(b => b.WmiCamera != null) is WebcamEventArgs cam && cam.WmiCamera.ConfigManagerErrorCode != 0) return cam.WmiCamera.ConfigManagerErrorCode;

                }
                else if (DiscoveredWebcams.FirstOrDefault(IsThisCameraAndHasWMI) is WebcamEventArgs cam && cam.WmiCamera.ConfigManagerErrorCode != 0) return cam.WmiCamera.ConfigManagerErrorCode;
                // NoErrorFound is 0, so a zero ErrorNumber still yields 0 and Result reports Pass.
                return ErrorNumber == 0 ? Convert.ToInt32(ErrorCode.NoErrorFound) : ErrorNumber;
            }
        }
        public int ErrorNumber { get; internal set; }
        /// <summary>
        /// Instance matching ignores case.
        /// </summary>
        bool IsThisCamera(WebcamEventArgs b) { return b.Instance.Equals(Instance, StringComparison.InvariantCultureIgnoreCase); }
        bool IsThisCameraAndHasWMI(WebcamEventArgs b) { return b.Instance.Equals(Instance, StringComparison.InvariantCultureIgnoreCase) && b.WmiCamera != null; }
        public override string ToString() { return string.Empty; }
        public ToolName TestName { set; get; } = ToolName.WebCam;
    }
}
