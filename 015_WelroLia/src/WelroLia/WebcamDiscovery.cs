/*
 * Finds webcams by taking each WMI Plug and Play entity of class Camera and pairing it with the
 * AForge DirectShow device whose moniker has the same device path segments. Initialize runs
 * discovery once and stores the results in DiscoveredWebcams, so callers must await it before
 * reading that list. Each WMI camera gives one entry even when no AForge device matches; in that
 * case its AForgeCamera is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using ToolFrameworkPackage;

namespace WelroLia;

public class WebcamDiscovery : IInitialize<WebcamDiscovery>
{
    public List<WebcamEventArgs> DiscoveredWebcams { get; private set; }

    private bool DevicesMatch( AForgeCamera p, Win32_PnPEntity_Instance wmiCamera ) => DeviceIdsAreEqual( wmiCamera.DeviceID, p.Id );

    /// <summary>
    /// Both ids are uppercased, and '#' and '&amp;' become backslashes before splitting. The first
    /// six WMI segments must equal AForge segments 3 through 8. For example, WMI [A,B,C,D,E,F]
    /// matches AForge [x,y,z,A,B,C,D,E,F]. A WMI id with fewer than six segments, or an AForge id
    /// with fewer than nine, never matches.
    /// </summary>
    private bool DeviceIdsAreEqual( string wmiDeviceID, string aforgeId )
    {
        string convertWmiDeviceID = wmiDeviceID.ToUpperInvariant().Replace( '#', '\\' ).Replace( '&', '\\' );
        string convertAforgeId = aforgeId.ToUpperInvariant().Replace( '#', '\\' ).Replace( '&', '\\' );

        string[] wmiSplit = convertWmiDeviceID.Split( '\\' );
        string[] afoSplit = convertAforgeId.Split( '\\' );

        return wmiSplit.Length > 5 && afoSplit.Length > 8
                       && wmiSplit[0] == afoSplit[3]
                       && wmiSplit[1] == afoSplit[4]
                       && wmiSplit[2] == afoSplit[5]
                       && wmiSplit[3] == afoSplit[6]
                       && wmiSplit[4] == afoSplit[7]
                       && wmiSplit[5] == afoSplit[8];
    }

    /// <summary>
    /// Normalizes the id the same way as DeviceIdsAreEqual and returns segment 5. It returns an
    /// empty string when there are fewer than six segments.
    /// </summary>
    private string GetWmiDeviceId( string wmiDeviceID )
    {
        string convertWmiDeviceID = wmiDeviceID.ToUpperInvariant().Replace( '#', '\\' ).Replace( '&', '\\' );
        string[] wmiSplit = convertWmiDeviceID.Split( '\\' );
        if ( wmiSplit.Length < 6 )
        {
            return string.Empty;
        }

        return wmiSplit[5];
    }

    private IEnumerable<WebcamEventArgs> GetDiscoveredWebcams()
    {
        // Both sources are lazy. FirstOrDefault enumerates afoCameras again for each WMI camera,
        // so the AForge devices are listed and probed once per WMI entry.
        IEnumerable<AForgeCamera> afoCameras = AforgeCameras.GetCameras();
        IEnumerable<Win32_PnPEntity_Instance> wmiCameras = WmiCameras.GetCameras();

        foreach ( Win32_PnPEntity_Instance wmiCamera in wmiCameras )
        {
            // The first AForge device that matches is taken, and any later matches are ignored.
            AForgeCamera match = afoCameras.FirstOrDefault( p => DevicesMatch( p, wmiCamera ) );
            WebcamEventArgs webcamArgs = new()
            {
                Instance = wmiCamera.Name + " " + GetWmiDeviceId( wmiCamera.DeviceID ),
                AForgeCamera = match,
                WmiCamera = wmiCamera
            };

            yield return webcamArgs;
        }
    }

    public Task<WebcamDiscovery> Initialize()
    {
        try
        {
            // Turning the results into a list runs the whole discovery now. If anything throws,
            // the exception is swallowed and DiscoveredWebcams keeps its previous value, which is
            // null on a first call.
            DiscoveredWebcams = [.. GetDiscoveredWebcams()];
        }
        catch ( Exception )
        {
        }
        return Task.FromResult( this );
    }
}
