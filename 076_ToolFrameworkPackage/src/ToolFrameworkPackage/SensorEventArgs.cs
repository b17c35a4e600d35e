namespace ToolFrameworkPackage;

using System.ComponentModel;
using System;
using System.Text;

/// <summary>
/// This class represents sensor event arguments, which can be used to capture and transmit data related to sensor events.
/// </summary>
public class SensorEventArgs : EventArgs
{
    /// <summary>
    /// Gets or sets instance
    /// </summary>
    public string Instance { get; set; }

    /// <summary>
    /// Gets or sets state
    /// </summary>
    public string State { get; set; }

    /// <summary>
    /// Gets or sets category
    /// </summary>
    public string Category { get; set; }

    /// <summary>
    /// Gets or sets type
    /// </summary>
    public string Type { get; set; }

    /// <summary>
    /// Converts SensorEventArgs to string
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();

        // Each field goes on its own line with a label; a null field prints as the label alone.
        sb.AppendLine("Instance :" + this.Instance);
        sb.AppendLine("Category :" + this.Category);
        sb.AppendLine("Type :" + this.Type);
        sb.AppendLine("State :" + this.State);

        return sb.ToString();
    }

    /// <summary>
    /// Compares current SensorEventArgs with another object of the same type
    /// </summary>
    /// <param name="other">object of SensorEventArgs to compare with</param>
    /// <returns>true in case the two objects are the same</returns>
    public bool Compare(SensorEventArgs other)
    {
        // State is left out on purpose by the code, so two events for the same sensor with
        // different states compare equal. A null other throws.
        return (this.Instance == other.Instance &&
                this.Category == other.Category &&
                this.Type == other.Type);
    }
}
