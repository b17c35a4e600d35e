using System.Text.Json.Serialization;

namespace Interfaces
{
    /// <summary>
    /// Holds the repair mode flag and the Cso value.
    /// </summary>
    public interface ICustomSettings
    {
        bool RepairMode { get; set; }
        string Cso { get; set; }
    }
}
/* Basic data for the custom settings component. */
