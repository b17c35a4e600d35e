/*
 * Always reports the health service as running.
 */
using Interfaces;

namespace Fakes
{
    public class UpdateService : IUpdateService
    {
        public bool SmartHealthServiceIsRunning()
        {
            return true;
        }
    }
}
