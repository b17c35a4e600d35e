/*
 * Describes one storage drive for result summaries: device id, drive letter, model and volume
 * label.
 */
using ToolFrameworkPackage;

namespace SureCheckApi.Models
{
        public class StateDataResultHdd
        {
                public int DeviceId { get; set; }
                public string DriveLetter { get; set; }
                public string Model { get; set; }
                public string VolumeLabel { get; set; }
        }
}
