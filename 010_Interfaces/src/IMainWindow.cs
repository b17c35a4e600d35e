using System.Threading.Tasks;

namespace Interfaces
{
    public interface IMainWindow
    {
        void RegisterFramework();
        void FullScreen();
        void RestoreDown();
        void ShutDown();
        /// <summary>
        /// Export is asynchronous, so callers should await it.
        /// </summary>
        Task ExportLogs();
    }
}
