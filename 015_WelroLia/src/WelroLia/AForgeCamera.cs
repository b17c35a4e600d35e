/*
 * Holds one video input device as listed through AForge, with its capture formats and camera
 * control ranges, plus an optional WMI record. ToString turns all of it into a multi-line text
 * dump.
 */
using System.Collections.Generic;
using System.Text;

using ToolFrameworkPackage;

namespace WelroLia;

public class AForgeCamera
{
    public bool InUse { get; set; }
    public string Id { get; set; }
    public int Index { get; set; }
    public string Name { get; set; }
    public Win32_PnPEntity_Instance WmiCamera { get; set; }
    /// <summary>
    /// The dump prints the WMI record first when it is set, then the identity fields and a
    /// separator line. After that come every camera property and every video capability, and each
    /// of those ends with its own separator.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new();
        if ( WmiCamera != null )
        {
            _ = builder.Append( WmiCamera.ToString() );
        }

        _ = builder.AppendLine( $"Id = {Id}" );
        _ = builder.AppendLine( $"Index = {Index}" );
        _ = builder.AppendLine( $"Name = {Name}" );
        _ = builder.AppendLine( $"InUse = {InUse}" );
        _ = builder.AppendLine( $"--------------" );
        foreach ( CameraProperty property in CameraProperties )
        {
            _ = builder.Append( property.ToString() );
        }

        foreach ( VideoCapability capability in VideoCapabilities )
        {
            _ = builder.Append( capability.ToString() );
        }

        return builder.ToString();
    }
    /// <summary>
    /// Both lists start empty so ToString can loop over them without a null check; setting either
    /// one to null would make ToString throw.
    /// </summary>
    public List<VideoCapability> VideoCapabilities { get; set; } = [];
    public List<CameraProperty> CameraProperties { get; set; } = [];
}
