/*
 * Holds the range, step, default value and control flags that one camera control property
 * reported, and formats them as labeled lines that end in a separator.
 */
using System.Text;
namespace WelroLia;

public class CameraProperty
{
    public string Name { get; set; }
    public int Min { get; set; }
    public int Max { get; set; }
    public int Default { get; set; }
    public int Stepping { get; set; }
    public int ControlFlag { get; set; }
    /// <summary>
    /// Max is written before Min, so dumps read in that order.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new();
        builder.AppendLine( $"CameraProperty.Name = {Name}" );
        builder.AppendLine( $"CameraProperty.Max = {Max}" );
        builder.AppendLine( $"CameraProperty.Min = {Min}" );
        builder.AppendLine( $"CameraProperty.Stepping = {Stepping}" );
        builder.AppendLine( $"CameraProperty.ControlFlag = {ControlFlag}" );
        builder.AppendLine( $"CameraProperty.Default = {Default}" );
        builder.AppendLine( $"--------------" );
        return builder.ToString();
    }
}
