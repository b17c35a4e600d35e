/*
 * Lists DirectShow video input devices through AForge and yields one AForgeCamera per device. Each
 * camera carries the capture formats the device supports and the camera control properties whose
 * ranges it reports. GetCameras is an iterator, so the devices are listed and probed each time a
 * caller enumerates the result, not when GetCameras is called.
 */
using System.Collections.Generic;

using AForge.Video.DirectShow;

namespace WelroLia;

public class AforgeCameras
{
    public static IEnumerable<AForgeCamera> GetCameras()
    {
        FilterInfoCollection videoDevices = new( FilterCategory.VideoInputDevice );
        // Index counts devices in the order they are listed, starting at 0; the first device gets
        // 0 and the second gets 1.
        int index = 0;
        foreach ( FilterInfo videoDevice in videoDevices )
        {
            // The capture device object is created only to query its formats and property ranges;
            // it is not started here.
            var videoSource = new VideoCaptureDevice( videoDevice.MonikerString );

            AForgeCamera camera = new()
            {
                Id = videoDevice.MonikerString,
                Index = index++,
                Name = videoDevice.Name,
                VideoCapabilities = [],
                CameraProperties = [],
                InUse = videoSource.IsRunning
            };

            foreach ( VideoCapabilities cap in videoSource.VideoCapabilities )
            {
                VideoCapability capability = new()
                {
                    AverageFrameRate = cap.AverageFrameRate,
                    BitCount = cap.BitCount,
                    FrameSizeHeight = cap.FrameSize.Height,
                    FrameSizeWidth = cap.FrameSize.Width
                };
                camera.VideoCapabilities.Add( capability );
            }

            // Every value of CameraControlProperty is probed. A property is left out when its
            // range query returns false or throws, so CameraProperties holds only the ones the
            // device reports.
            foreach ( CameraControlProperty prop in System.Enum.GetValues( typeof( CameraControlProperty ) ) )
            {
                try
                {
                    // The control flags are stored as their integer value through Convert.ToInt32,
                    // so CameraProperty holds no AForge type.
                    if ( videoSource.GetCameraPropertyRange( prop, out int min, out int max, out int stepping, out int defaultValue, out CameraControlFlags controlFlags ) )
                    {
                        camera.CameraProperties.Add( new CameraProperty
                        {
                            Min = min,
                            Max = max,
                            Stepping = stepping,
                            Default = defaultValue,
                            ControlFlag = System.Convert.ToInt32( controlFlags ),
                            Name = prop.ToString()
                        } );
                    }
                }
                catch ( System.Exception )
                {
                }
            }

            // Cameras are yielded one device at a time, so a caller that stops early never probes
            // the remaining devices.
            yield return camera;
        }
    }
}
