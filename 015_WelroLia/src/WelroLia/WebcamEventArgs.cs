/*
 * Bundles one discovered webcam: a display instance string, its WMI record and the matched AForge
 * device if one was found. Its text dump skips whichever record is null.
 */
using System;
using System.Text;

using ToolFrameworkPackage;
namespace WelroLia;

public class WebcamEventArgs : EventArgs
{
    /// <summary>
    /// WebcamDiscovery builds this from the WMI name plus segment 5 of the normalized device id.
    /// </summary>
    public string Instance { get; set; }
    public Win32_PnPEntity_Instance WmiCamera { get; set; }
    public AForgeCamera AForgeCamera { get; set; }
    public override string ToString()
    {
        StringBuilder builder = new();
        builder.AppendLine( $"Instance = " + Instance );
        if ( WmiCamera != null )
        {
            builder.Append( WmiCamera.ToString() );
        }


        if ( AForgeCamera != null )
        {
            builder.Append( AForgeCamera.ToString() );
        }

        return builder.ToString();
    }
}
