/*
 * Holds one capture format a device reports, namely its average frame rate, bit count and frame
 * size, and formats it as labeled lines closed by a separator.
 */
using System.Text;
namespace WelroLia;

public class VideoCapability
{
    public int AverageFrameRate { get; set; }
    public int BitCount { get; set; }
    public int FrameSizeWidth { get; set; }
    public int FrameSizeHeight { get; set; }
    /// <summary>
    /// Height is written before width in the dump.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new();
        builder.AppendLine( $"VideoCapability.AverageFrameRate = {AverageFrameRate}" );
        builder.AppendLine( $"VideoCapability.BitCount = {BitCount}" );
        builder.AppendLine( $"VideoCapability.FrameSizeHeight = {FrameSizeHeight}" );
        builder.AppendLine( $"VideoCapability.FrameSizeWidth = {FrameSizeWidth}" );
        builder.AppendLine( $"--------------" );
        return builder.ToString();
    }
}
