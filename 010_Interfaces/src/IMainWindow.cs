/*
 * Controls the main window: full screen or restored, showing and hiding the UI, resizing,
 * shutdown, log export, and running an action on the window's thread.
 */
using System.Threading.Tasks;

namespace Interfaces
{
    public interface IMainWindow
    {
        void RegisterFramework();
        void FullScreen();
        void RestoreDown();
        void ShutDown();
        Task ExportLogs();
        void ShowUI();
        void HideUI();
        void IncreaseSize();
        void DecreaseSize();
        void ShutdownApplication();
        /// <summary>
        /// Runs the action on the window's thread.
        /// </summary>
        Task DispatchAsync(Action action);
    }
}
