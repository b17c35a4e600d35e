using IXVEVO.Vision.Utils.Logging;

namespace IXVEVO.Vision.HW.Cntrl
{
    /// <summary>
    /// The controller a device item talks through; it passes its log events to the item.
    /// </summary>
    public interface IControllerProvider
    {
        string Name { get; }
        string DeviceID { get; set; }
        string DeviceInstanceID { get; set; }
        LoggerEventSvc LogEventSender { get; }
    }

    public class ControllerProvider : IControllerProvider
    {
        public ControllerProvider(string name)
        {
            Name = name ?? string.Empty;
        }

        public string Name { get; }
        public string DeviceID { get; set; } = string.Empty;
        public string DeviceInstanceID { get; set; } = string.Empty;
        public LoggerEventSvc LogEventSender { get; } = new LoggerEventSvc();
    }
}
