/*
 * Builds the webcam list from WMI PnP entities of class Camera, pairing each with the AForge
 * DirectShow video input device whose moniker matches its device ID. A WMI camera with no match
 * gets a null AForgeCamera, and DirectShow devices without a WMI match are dropped. The list
 * replaces the shared Webcam data only when the sets differ. Errors are logged through
 * TextLogging, and the returned task is always already completed.
 */
using ToolFrameworkPackage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ToolFrameworkPackage.HardwareDiscovery
{
	public class WebcamDiscovery : IHWDiscoverer
	{
        public HardwareData<WebcamEventArgs> Webcam { get; private set; }

        public WebcamDiscovery(HardwareData<WebcamEventArgs> webcam)
        {
        
            this.Webcam = webcam;
        }
        
        public Task DoDiscovery()
        {
            try
            {
                var webcams = new List<WebcamEventArgs>();
                // GetCameraList is a lazy iterator, so each FirstOrDefault below enumerates it
                // afresh and reopens every DirectShow device once per WMI camera.
                var aForgeCams = GetCameraList();
                var cams = this.GetPnPDevices();
                foreach (var wmiCamera in cams)
                {
                    var aForgeCam = aForgeCams.FirstOrDefault(c => this.Compare(c, wmiCamera));
                    // Instance joins the WMI name and the ID segment from GetID, e.g. a name 'Cam'
                    // with segment 'F' gives 'Cam -- F'.
                    var eventArgs = new WebcamEventArgs
                    {
                        Instance = wmiCamera.Name + " -- " + this.GetID(wmiCamera.DeviceID),
                        AForgeCamera = aForgeCam,
                        WmiCamera = wmiCamera
                    };                    
                    webcams.Add(eventArgs);
                }
                // Two-way match through WebcamEventArgs.Compare on DeviceID and Name, so order and
                // duplicates are ignored.
                if (webcams.All(x => Webcam.Data.Any(a => x.Compare(a))) == false ||
                       Webcam.Data.All(x => webcams.Any(a => x.Compare(a))) == false)
                {
                    Webcam.UpdateData(webcams);
                }                
            }
            catch (Exception ex)
            {
                TextLogging.Error($"Error accessing WebCam hardware {ex.Message}");
            }
            return Task.CompletedTask;   
        }

        /// <summary>
        /// After uppercasing and turning '#' and '&amp;' into '\', WMI segments 0 to 5 must equal
        /// moniker segments 3 to 8. Example: 'A\B&amp;C\D&amp;E&amp;F' splits to A,B,C,D,E,F, and
        /// 'P\\Q\A#B&amp;C#D&amp;E&amp;F#G' splits to P,'',Q,A,B,C,D,E,F,G, whose segments 3 to 8
        /// match.
        /// </summary>
        private bool Compare(string wmiID, string camID)
        {

            var wmi = wmiID.ToUpperInvariant().Replace('#', '\\').Replace('&', '\\');
            var cam = camID.ToUpperInvariant().Replace('#', '\\').Replace('&', '\\');

            var wmiIDVals = wmi.Split('\\');
            var camIDVals = cam.Split('\\');

            if (wmiIDVals.Length > 5 && camIDVals.Length > 8 && wmiIDVals[0] == camIDVals[3]
                && wmiIDVals[1] == camIDVals[4]
                && wmiIDVals[2] == camIDVals[5]
                && wmiIDVals[3] == camIDVals[6]
                && wmiIDVals[4] == camIDVals[7]
                && wmiIDVals[5] == camIDVals[8])
                return true;
            return false;
        }

        /// <summary>
        /// The PnP device ID goes in as the WMI side and the moniker as the camera side. Swapping
        /// them would apply the offset of three to the wrong string.
        /// </summary>
        private bool Compare(AForgeCamera camera, Win32_PnPEntity_Instance pnpEntity)
        {
            return this.Compare(pnpEntity.DeviceID, camera.Id);            
        }

        /// <summary>
        /// Uses the same normalization as Compare and returns segment 5, e.g.
        /// 'A\B&amp;C\D&amp;E&amp;F' gives 'F'. An ID with fewer than six segments gives an empty
        /// string.
        /// </summary>
        private string GetID(string wmiID)
        {
            var ids = wmiID.ToUpperInvariant().Replace('#', '\\').Replace('&', '\\').Split('\\');
            if (ids.Length < 6)
                return string.Empty;
            return ids[5];
        }

        /// <summary>
        /// Only exceptions thrown by the query call itself are logged here and turned into an empty
        /// sequence.
        /// </summary>
        private IEnumerable<Win32_PnPEntity_Instance> GetPnPDevices()
        {
            try
            {
                return Win32_PnPEntity.GetInstances("PNPClass = 'Camera'");
            }
            catch (Exception ex)
            {
                TextLogging.Error($"Error getting Win32_PnpEntities {ex.Message}");
                return Enumerable.Empty<Win32_PnPEntity_Instance>();
            }
        }

        /// <summary>
        /// Opens each DirectShow video input device by its moniker. Index is its position in the
        /// collection. Capabilities are copied, and a camera property is kept only when
        /// GetCameraPropertyRange reports it as supported.
        /// </summary>
        private static IEnumerable<AForgeCamera> GetCameraList()
        {
            var devices = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
            var index = 0;
            foreach (AForge.Video.DirectShow.FilterInfo device in devices)
            {
                var devIntf = new AForge.Video.DirectShow.VideoCaptureDevice(device.MonikerString);
                var camera = new AForgeCamera
                {
                    Id = device.MonikerString,
                    Index = index++,
                    Name = device.Name,
                    VideoCapabilities = new List<VideoCapability>(),
                    CameraProperties = new List<CameraProperty>(),
                    InUse = devIntf.IsRunning
                };
                var videoCapabilities = devIntf.VideoCapabilities;
                foreach (var item in videoCapabilities)
                {
                    var video = new VideoCapability
                    {
                        AverageFrameRate = item.AverageFrameRate,
                        BitCount = item.BitCount,
                        FrameSizeHeight = item.FrameSize.Height,
                        FrameSizeWidth = item.FrameSize.Width
                    };
                    camera.VideoCapabilities.Add(video);
                }
                foreach (var item in Enum.GetValues(typeof(AForge.Video.DirectShow.CameraControlProperty)))
                {
                    // A property that throws while being probed is skipped without stopping the
                    // rest.
                    try
                    {
                        AForge.Video.DirectShow.CameraControlProperty prop = (AForge.Video.DirectShow.CameraControlProperty)item;

                        int min, max, stepSize, defaultValue;
                        AForge.Video.DirectShow.CameraControlFlags controlFlag;

                        if (devIntf.GetCameraPropertyRange(prop, out min, out max, out stepSize, out defaultValue, out controlFlag))
                        {
                            camera.CameraProperties.Add(new CameraProperty
                            {
                                Min = min,
                                Max = max,
                                Stepping = stepSize,
                                Default = defaultValue,
                                ControlFlag = Convert.ToInt32(controlFlag),
                                Name = prop.ToString()
                            });
                        }
                    }
                    catch { }
                }
                yield return camera;
            }
        }
    }
}
