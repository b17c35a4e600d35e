/*
 * Wraps one DirectShow video device found by AForge and reports its state to subscribers. Each
 * constructor stores the FilterInfo, opens a VideoCaptureDevice from its moniker string and sets
 * the Instance label. FireInitialEvent builds a WebcamEventArgs snapshot from the device's video
 * capabilities, the range of each camera control property, the device identity and whether it is
 * running. It then raises that snapshot to the handlers attached through Event.
 */
using AForge.Video.DirectShow;
using System;
using System.Collections.Generic;
using System.Timers;

namespace ToolFrameworkPackage
{
    public class Webcam : IWebcam
    {
        public string Instance { get; private set; }

        /// <summary>
        /// Subscriptions are forwarded to the private delegate field, so FireInitialEvent reaches
        /// every handler added here.
        /// </summary>
        public event EventHandler<WebcamEventArgs> Event
        {
            add
            {
                WebcamEventHandler += value;
            }

            remove
            {
                WebcamEventHandler -= value;
            }
        }

        public TimeSpan MinimumEventPeriod { get; set; }

        private EventHandler<WebcamEventArgs> WebcamEventHandler;

        private FilterInfo filterInfo;

        private VideoCaptureDevice videoSource;

        public void Dispose()
        {
        }

        private WebcamEventArgs GetEventArgs()
        {
            WebcamEventArgs webcamEvent = new WebcamEventArgs();

            // Get Capabilities
            webcamEvent.videoCapabilities = new List<VideoCapability>();
            foreach (VideoCapabilities videoCapabilities in videoSource.VideoCapabilities)
            {
                var capability = new VideoCapability
                {
                    AverageFrameRate = videoCapabilities.AverageFrameRate,
                    BitCount = videoCapabilities.BitCount,
                    FrameSizeHeight = videoCapabilities.FrameSize.Height,
                    FrameSizeWidth = videoCapabilities.FrameSize.Width
                };
                webcamEvent.videoCapabilities.Add(capability);
            }

            // Get Camera Properties
            webcamEvent.cameraProperties = new List<CameraProperty>();
            // Every value of the enum is queried, so the list holds one entry per
            // CameraControlProperty value.
            foreach (CameraControlProperty property in Enum.GetValues(typeof(CameraControlProperty)))
            {
                // Get property
                videoSource.GetCameraPropertyRange(property, out int min, out int max, out int step, out int defaultValue, out CameraControlFlags cameraControlFlags);
                // Flags are stored as their integer value and the property as its enum name, such
                // as "Zoom".
                webcamEvent.cameraProperties.Add(new CameraProperty(min, max, step, defaultValue, Convert.ToInt32(cameraControlFlags), property.ToString()));
            }
            webcamEvent.Id = filterInfo.MonikerString;
            webcamEvent.Name = filterInfo.Name;
            // InUse reports only whether this object's own videoSource is running.
            webcamEvent.InUse = videoSource.IsRunning;
            
            return webcamEvent;
        }

        public void FireInitialEvent()
        {
            // With no handler attached, the null-conditional call skips building the event args.
            WebcamEventHandler?.Invoke(this, GetEventArgs());
        }

        public Webcam(FilterInfo filterInfo)
        {
            this.filterInfo = filterInfo;
            // A null device name becomes an empty string, so this constructor never leaves
            // Instance null.
            Instance = filterInfo.Name ?? "";
            videoSource = new VideoCaptureDevice(filterInfo.MonikerString);
        }

        public Webcam(FilterInfo filterInfo, int index)
        {
            this.filterInfo = filterInfo;
            // The index tells apart devices that share a name: name "Cam" with index 2 gives "Cam
            // #2", and a null name gives " #2".
            Instance = filterInfo.Name + " #" + index;
            videoSource = new VideoCaptureDevice(filterInfo.MonikerString);
        }
    }
}
