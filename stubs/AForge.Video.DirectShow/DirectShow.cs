// Stands in for AForge.Video.DirectShow (AForge.NET): the camera list of a DirectShow filter
// category, a capture device's capabilities and its camera-control ranges. There is no DirectShow
// on this machine, so the list is empty and a device reports nothing and cannot run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string monikerString)
        {
            MonikerString = monikerString;
            Name = monikerString;
        }

        public string Name { get; }

        public string MonikerString { get; }
    }

    public class FilterInfoCollection : IEnumerable<FilterInfo>
    {
        private readonly List<FilterInfo> filters = new List<FilterInfo>();

        public FilterInfoCollection(Guid category)
        {
        }

        public int Count => filters.Count;

        public FilterInfo this[int index] => filters[index];

        public IEnumerator<FilterInfo> GetEnumerator() => filters.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum CameraControlProperty
    {
        Pan = 0,
        Tilt,
        Roll,
        Zoom,
        Exposure,
        Iris,
        Focus,
    }

    [Flags]
    public enum CameraControlFlags
    {
        None = 0,
        Auto = 1,
        Manual = 2,
    }

    public class VideoCapabilities
    {
        public Size FrameSize { get; set; }

        public int AverageFrameRate { get; set; }

        public int MaximumFrameRate { get; set; }

        public int BitCount { get; set; }
    }

    public class VideoCaptureDevice
    {
        public VideoCaptureDevice(string deviceMoniker)
        {
            Source = deviceMoniker;
        }

        public string Source { get; }

        /// <summary>
        /// Raised for each captured frame; never raised here.
        /// </summary>
        public event AForge.Video.NewFrameEventHandler NewFrame;

        public bool IsRunning => false;

        public VideoCapabilities[] VideoCapabilities => Array.Empty<VideoCapabilities>();

        /// <summary>
        /// No device answers here, so no range is known.
        /// </summary>
        public bool GetCameraPropertyRange(CameraControlProperty property, out int minValue, out int maxValue, out int stepSize, out int defaultValue, out CameraControlFlags controlFlags)
        {
            minValue = maxValue = stepSize = defaultValue = 0;
            controlFlags = CameraControlFlags.None;
            return false;
        }

        public void Start() => throw new InvalidOperationException("No video capture device on this machine.");

        public void SignalToStop()
        {
        }

        public void WaitForStop()
        {
        }

        public void Stop()
        {
        }
    }
}
