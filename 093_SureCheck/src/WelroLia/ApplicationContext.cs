using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Serialization;
using WelroLia.NamedPipe;
using WelroLia.NamedPipe.Messages;
using Interfaces;
using Microsoft.Win32;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class ApplicationContext : IObserver<INamedPipeNotification>, IObserver<INamedPipePayload>, IDisposable
    {
        public MainWindow MainWindow { get; private set; }

        private const string PROJECT_START_DATE = "02/18/2017";
        private const int PROJECT_SPRINT_DURATION_IN_DAYS = 14;

        /// <summary>
        /// This flag is static, so it is shared by every ApplicationContext in the process and is
        /// never reset to false.
        /// </summary>
        private static bool ToolsAreLoaded = false;

        /// <summary>
        /// Task that represents and Discovery task that may or may not be running.
        /// </summary>
        private static Task DiscoveryTask { get; set; }

        /// <summary>
        /// The last tool load started by LoadTools; WaitForAllToolsToBeLoaded ends with its error if it failed.
        /// </summary>
        private static Task LoadToolsTask;

        /// <summary>
        /// Global reference to the tool framework the application will be using during its execution.
        /// </summary>
        public static ToolFrameworkPackage.ToolFramework ToolFramework { get; private set; }

        /// <summary>
        /// Global reference to the information system the application will be using during its execution.
        /// </summary>
        public static ISystemInfo InformationSystem { get; private set; }

        /// <summary>
        /// Global reference to the platform implementation being used during execution.
        /// </summary>
        public static IPlatform Platform { get; private set; }

        // Application preferences will be loaded in InitializeSureCheck
        public static Settings Settings { get; private set; }

        public ApplicationContext()
        {
            // This runs before initialization starts, so SystemInfo holds the project info before
            // the framework is built from it.
            ToolFrameworkPackage.SystemInfo.Instance.SetProjectInfo(PROJECT_START_DATE, PROJECT_SPRINT_DURATION_IN_DAYS);
            pipeService = new WelroLia.NamedPipe.Service(DORLABEX_PIPE_NAME);
            // Initialization starts as soon as the context exists. Later callers share this task.
            InitTask = InitializeSureCheck();
        }

        /// <summary>
        /// Will launch the Main Window with the specified visibility status. 
        /// </summary>
        /// <param name="isVisible">Specifies if the MainWindow should be initialized to visible (true) or to collapsed (false)</param>
        /// <returns>A <see cref="Task"/> representing the current asynchronous operation.</returns>
        public async Task LaunchMainWindowAsync(bool isVisible)
        {
            // If we have a MainWindow reference then there is no need
            // to do anything else.
            if (MainWindow != null)
                return;

            // Only the instance that owns the pipe listens. Any later instance just sends the
            // launch request below through the pipe.
            if (pipeService.IsServer)
            {
                // This is awaited so that the server instance is listening before it sends.
                await InitializeServer();
            }

            // Attempt to show the main window to the current
            // user's desktop.
            sender = pipeService.Send(new LaunchMainWindow(isVisible), this);
        }

        /// <summary>
        /// Receives a notification from the provider.
        /// </summary>
        public void OnNext(INamedPipeNotification value)
        {
        }

        /// <summary>
        /// Notifies this object that an exception has occurred.
        /// </summary>
        /// <param name="error">The <see cref="T:System.Exception"/> object that provides additional information about
        /// the error condition.</param>
        public void OnError(Exception error)
        {
        }

        /// <summary>
        /// Notifies this object that payload is available from the provider.
        /// </summary>
        /// <param name="value">Data from the argument</param>
        public void OnNext(INamedPipePayload value)
        {
            // Check to see which object was passed from the service to this application.
            if (value.DataObjectType == typeof(LaunchMainWindow))
            {
                // We skip waiting for the result due to the call being serialized to begin with
                // and we don't want to tie up the async thread in the Microsoft callback thread.
                var msg = new Codec().Decode<LaunchMainWindow>(value);

                Task.Run(async () => await ShowMainWindow(msg.IsVisible));
            }
        }

        /// <summary>
        /// Notifies this object that no further notifications will be sent.
        /// </summary>
        public void OnCompleted()
        {
        }

        /// <summary>
        /// Will show the main window to the current user and will ensure that ToolFramework has been loaded at least once.
        /// </summary>
        /// <param name="isVisible">Specifies if the MainWindow should be initialized to visible (true) or to collapsed (false)</param>
        /// <returns>A <see cref="Task"/> representing the current asynchronous operation.</returns>
        public async Task<MainWindow> ShowMainWindow(bool isVisible)
        {
            // We need to make sure we have loaded our configuration and framework classes.
            await InitializeSureCheck();

            // Load the base components now.
            await Task.WhenAll
            (
                Task.Run(async () => await LoadTools()),
                Task.Run(() => Application.Current.Dispatcher.Invoke(() =>
                {
                    // The idea here is that we should have a MainWindow reference cached outside.
                    if (MainWindow == null)
                    {
                        // This runs on the dispatcher because the WPF window has to be created on
                        // the UI thread. The cached window is reused on later calls.
                        MainWindow = new MainWindow(ToolFramework, Settings, isVisible);
                    }
                })),
                Task.Run(async () => { 
                    while (MainWindow == null || !MainWindow.WebSiteLoaded)
                    {
                        await Task.Delay(500);
                    }
                })
            );

            // The window is returned only after tool loading has been awaited, the window exists
            // and its site has reported that it is loaded.
            return MainWindow;
        }

        /// <summary>
        /// This polls the shared static flag once per second. If the last tool load failed, it
        /// ends with that load's error instead of waiting for the flag.
        /// </summary>
        public static async Task WaitForAllToolsToBeLoaded()
        {
            // Lets be lazy but not stupid.
            while (!ToolsAreLoaded)
            {
                if (LoadToolsTask?.IsFaulted == true)
                    await LoadToolsTask;
                await Task.Delay(1000);
            }
        }

        public async Task LoadTools()
        {
            if (!ToolsAreLoaded)
            {
                // ToolsAreLoaded is only set at the end of this continuation. If any step before
                // that throws, the flag stays false and LoadToolsTask holds the error.
                await (LoadToolsTask = InitializeSureCheck().ContinueWith
                    (
                        async prev =>
                        {
                            // Poll every 500 ms until discovery reports tool groups, because
                            // finishing InitializeSureCheck does not guarantee that they exist
                            // yet.
                            while (ToolFramework.Director.ToolGroups() == null)
                                await Task.Delay(500);

                            // force loading of dynamic tools
                            await ToolFramework.ToolLoader.Load(ToolFramework.Director.Tools);

                            // In repair mode, static tools from the search paths are also loaded,
                            // after the dynamic ones.
                            if (Settings.RepairMode)
                            {
                                // force loading/reloading of static tools
                                await ToolFramework.ToolLoader.Load(Settings.SearchPaths);
                            }

                            ToolsAreLoaded = true;
                        }
                    ).Unwrap());
            }
        }

        private async Task InitializeServer()
        {
            // Hold on to the return value from listen as we need to unhook before
            // we initialize the listen command.
            if (listener == null)
                listener = pipeService.Listen(this);

            await InitializeSureCheck();
        }

        /// <summary>
        /// Every instance uses this fixed name, so a second instance finds the pipe that the first
        /// one created.
        /// </summary>
        private const string DORLABEX_PIPE_NAME = "94AD0410-BFB5-47C9-B7EA-6EF0A42416C0";

        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            string msg = $"OnPowerModeChanged event received: {e.Mode.ToString()}";

            // Only Suspend cancels running tests. ToolFramework can still be null here, because
            // the handler is attached before the framework is built.
            if (e.Mode == PowerModes.Suspend)
                ToolFramework?.Cancel(msg);
        }

        private Interfaces.INamedPipeService pipeService;     // Used to allow or deny new instances.

        #region -- Async InitializeSureCheck

        private IDisposable monitor;      // Used to track if the service has disconnected in some way.
        private IDisposable listener;     // Allows only ONE object to prime the subject.
        private IDisposable sender;       // Allows only ONE object to prime the subject.

        private Task InitTask; // Holds the initialization task so it only runs once.
        public Task InitializeSureCheck()
        {
            // Later calls return the first task, so the power handler, framework, settings and
            // history are set up once per instance.
            if (InitTask != null)
            {
                return InitTask;
            }

            // Task.Factory.StartNew with an async delegate gives a task for the delegate's start.
            // Awaiting InitTask is therefore not relied on to mean that discovery has finished.
            // Callers such as LoadTools poll the director on their own.
            InitTask = Task.Factory.StartNew(async () =>
            {
                Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(OnPowerModeChanged);

                InformationSystem = ToolFrameworkPackage.SystemInfo.Instance;

                Platform = ToolFrameworkPackage.SystemInfo.Instance.Platform;
                ToolFramework = new ToolFrameworkPackage.ToolFramework
                (
                    Platform,
                    Director.Instance,
                    InformationSystem
                );


                /** Assign the settings **/
                Settings = Settings.Create(ToolFramework.Platform, ToolFramework.CSOSession);

                List<ToolFrameworkPackage.ILogWriter> writers = new List<ToolFrameworkPackage.ILogWriter>
                {
                    new ToolFrameworkPackage.CEEmentLogger(ToolFramework.Platform, ToolFrameworkPackage.SystemInfo.Instance, ToolFrameworkPackage.SystemInfo.Instance, ToolFramework.CSOSession),
                    new TelemetryLogger(ToolFramework.Platform, ToolFrameworkPackage.SystemInfo.Instance, ToolFrameworkPackage.SystemInfo.Instance, ToolFramework.CSOSession),
                    new ToolFrameworkPackage.RecordLogger(ToolFramework.Platform, ToolFrameworkPackage.SystemInfo.Instance, ToolFrameworkPackage.SystemInfo.Instance, ToolFramework.CSOSession)
                };

                // History receives all three writers, so every result is sent to each of them. It
                // is set before discovery starts.
                ToolFramework.History = ToolFrameworkPackage.History2.Create(ToolFramework.Platform, ToolFrameworkPackage.SystemInfo.Instance, ToolFramework, writers);

                await Director.Instance.InitializeDiscovery(ToolFramework);
            });

            return InitTask;
        }
        #endregion

        public void Dispose()
        {
            // we only need to dispose these as the other instance will handle properly disposing
            // these only if it is the server.
            listener?.Dispose();            
            sender?.Dispose();
        }
    }
}
