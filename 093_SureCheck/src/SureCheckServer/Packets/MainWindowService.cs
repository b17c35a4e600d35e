using System;
using System.Threading.Tasks;
using System.Windows.Threading;
using Interfaces;
using SureCheck.WcfService;
using Application = System.Windows.Application;

namespace SureCheckServer.Packets
{
    /// <summary>
    /// A WCF service class that implements the <see cref="IMainWindowService"/>.  Facilitates interacting with
    /// the main window of SureCheck UI.
    /// </summary>
    public class MainWindowService : IMainWindowService
    {
        private static IUserInterface userInterface;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindowService"/> class.
        /// </summary>
        public MainWindowService()
        {
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            // Closing the main window shuts the tool down. Application.Current and its MainWindow
            // must be set, and WPF requires this call on the thread that owns the window.
            Application.Current.MainWindow.Close();
        }

        private static async Task DispatchIfNecessaryAsync(Action action)
        {
            // CheckAccess is false off the UI thread; the action is then queued on the dispatcher
            // and awaited until it finishes.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                await Application.Current.Dispatcher.InvokeAsync(action);
            }
            else
            {
                await Task.Run(action);
            }
        }
    }
}
