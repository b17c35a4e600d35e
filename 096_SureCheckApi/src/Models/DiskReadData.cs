/*
 * Carries the disk read test name, the drive index, a cancellation flag and a tool error code,
 * without the metadata base.
 */
namespace SureCheckApi.Models
{
    public class DiskReadData
    {
        public DiskReadMetaDataModel.ToolName TestName { get; set; }
        public int DriveIndex { get; set; }
        public bool IsCancelled { get; set; }
        public int ToolError { get; set; }
    }
}
