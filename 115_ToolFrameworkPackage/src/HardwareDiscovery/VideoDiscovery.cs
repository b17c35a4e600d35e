/*
 * Queries the Win32_VideoController instances and replaces the shared Video data only when the two
 * sets differ under Compare in either direction. No exception is caught here, so a failing query
 * throws out of DoDiscovery instead of giving a faulted task.
 */
using CIMV2;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage.HardwareDiscovery
{
    public class VideoDiscovery : IHWDiscoverer
    {
        public HardwareData<Win32_VideoController> Video { get; private set; }

        public VideoDiscovery(HardwareData<Win32_VideoController> video)
        {
            this.Video = video;
        }

        public Task DoDiscovery()
        {
            var controllers = Win32_VideoControllers.GetInstances().ToList();
            if (controllers.All(x => Video.Data.Any(a => x.Compare(a))) == false || Video.Data.All(x => controllers.Any(a => x.Compare(a))) == false)
            {
                Video.UpdateData(controllers);
            }
            return Task.CompletedTask;
        }
    }
}
