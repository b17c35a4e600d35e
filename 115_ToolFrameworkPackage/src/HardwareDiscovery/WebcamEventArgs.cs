/*
 * Holds webcam discovery results: WebcamEventArgs pairs a WMI PnP entity with an optional
 * AForgeCamera, which carries a DirectShow device's ID, position, capabilities and camera property
 * ranges. The ToString methods render each object as labelled lines, with nested items appended
 * and each capability or property ending in a '...' line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ToolFrameworkPackage;
using AForge.Video.DirectShow;
using AForge.Video;
using System.Linq;

namespace ToolFrameworkPackage.HardwareDiscovery
{
    #region Webcam-EventArgs
    public class WebcamEventArgs : EventArgs
	{

		/// <summary>
		/// Set by WebcamDiscovery as the WMI name, ' -- ' and the sixth device ID segment.
		/// </summary>
		public string Instance { get; set; }

		public Win32_PnPEntity_Instance WmiCamera { get; set; }

		/// <summary>
		/// Null when no DirectShow device matched the WMI camera.
		/// </summary>
		public AForgeCamera AForgeCamera { get; set; }

		/// <summary>
		/// The WMI name of the camera (015 WebcamTest instances); null without a WMI camera.
		/// </summary>
		public string Name => WmiCamera?.Name;

        public override string ToString()
		{
			var str = new StringBuilder();
			str.AppendLine("Instance:" + this.Instance);
			if (this.WmiCamera != null)
			{
				str.Append(this.WmiCamera.ToString());
			}
			if (this.AForgeCamera != null)
			{
				str.Append(this.AForgeCamera.ToString());
			}
			return str.ToString();
		}

        /// <summary>
        /// Used to detect changes in the webcam list: both DeviceID and Name must match, and both
        /// objects need a non-null WmiCamera.
        /// </summary>
        public bool Compare(WebcamEventArgs other)
        {
            return this.WmiCamera.DeviceID == other.WmiCamera.DeviceID && this.WmiCamera.Name == other.WmiCamera.Name;
        }
    }
    #endregion Webcam-EventArgs

	#region AForge
    public class AForgeCamera
    {

		public bool InUse { get; set; }

		public string Id { get; set; }

		public int Index { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// Starts as an empty list so ToString can loop over a new object without a null check.
		/// </summary>
		public List<VideoCapability> VideoCapabilities { get; set; } = new List<VideoCapability>();

		public List<CameraProperty> CameraProperties { get; set; } = new List<CameraProperty>();

		/// <summary>
		/// When set, ToString prints it ahead of the camera's own fields.
		/// </summary>
		public Win32_PnPEntity_Instance WmiCamera { get; set; }

		public override string ToString()
		{
			var str = new StringBuilder();
			if (this.WmiCamera != null)
			{
				str.Append(this.WmiCamera.ToString());
			}
			str.AppendLine("Id:" + this.Id);
			str.AppendLine("Index:" + this.Index);
			str.AppendLine("Name:" + this.Name);
			str.AppendLine("InUse:" + this.InUse);
			str.AppendLine("Camera Properties");
			// Properties are printed before capabilities, all under the single 'Camera Properties'
			// heading.
			foreach (var item in this.CameraProperties)
			{
				str.Append(item.ToString());
			}
			foreach (var item in this.VideoCapabilities)
			{
				str.Append(item.ToString());
			}
			return str.ToString();
		}
	}

    public class VideoCapability
    {

		public int AverageFrameRate { get; set; }

		public int BitCount { get; set; }

		public int FrameSizeWidth { get; set; }

		public int FrameSizeHeight { get; set; }

        /// <summary>
        /// Ends with a '...' line so consecutive capabilities stay apart when appended in
        /// AForgeCamera.ToString.
        /// </summary>
        public override string ToString()
        {
            var str = new StringBuilder();
            str.AppendLine("Average Frame Rate:" + this.AverageFrameRate);
            str.AppendLine("Bit Count:" + this.BitCount);
            str.AppendLine("Frame Size Height:" + this.FrameSizeHeight);
            str.AppendLine("Frame Size Width:" + this.FrameSizeWidth);
            str.AppendLine("...");
            return str.ToString();
        }
    }

    public class CameraProperty
    {
		public string Name { get; set; }

		public int Min { get; set; }

		public int Max { get; set; }

		public int Default { get; set; }

		public int Stepping { get; set; }

		public int ControlFlag { get; set; }

        public override string ToString()
        {
            var str = new StringBuilder();
            str.AppendLine("Name:" + this.Name);
            str.AppendLine("Max:" + this.Max);
            str.AppendLine("Min:" + this.Min);
            str.AppendLine("Stepping:" + this.Stepping);
            str.AppendLine("ControlFlag:" + this.ControlFlag);
            str.AppendLine("Default: " + this.Default);
            str.AppendLine("...");
            return str.ToString();
        }
    }
    #endregion AForge
}
