/*
 * Gathers hardware inventory from eleven discoverer objects, exposes each one's current data as an
 * enumerable, and relays every discoverer's DataChanged as a single AnyDiscoveryChange event.
 * RunInitialDiscovery starts a WMI and display-settings watcher, runs all discoverers in parallel,
 * and then sets InitialDiscoveryComplete. From then on, any change event asks the director to log
 * the hardware configuration. A hardware notification that arrives before that point only sets a
 * flag, so the live set runs once the first pass ends. Later notifications rerun the six live
 * discoverers, throttled by the JustStarted, Running and Queued flags, while wireless is also
 * polled every four seconds.
 */
using WelroLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ToolFrameworkPackage.HardwareDiscovery;
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage
{
    public class DeviceDiscoveryManager : IDeviceDiscoveryManager
    {
        public BatteryDiscovery batteryDiscovery;
        public NetworkAdapterDiscovery networkAdapterDiscovery;
        public WirelessDiscovery wirelessDiscovery;
        public StorageDiscovery storageDiscovery;
        public VideoDiscovery videoDiscovery;
        public WebcamDiscovery webcamDiscovery;
        public MemoryDiscovery memoryDiscovery;
        public ProcessorDiscovery processorDiscovery;
        public NPUDiscovery npuDiscovery;
        public USBDiscovery usbDiscovery;
        public SensorDiscovery sensorDiscovery;

        /// <summary>
        /// Each property reads its discoverer's Data at call time, so callers see whatever the
        /// latest discovery stored rather than a snapshot.
        /// </summary>
        public IEnumerable<IBattery> Batteries => batteryDiscovery.Batteries.Data;
        public IEnumerable<INetworkDevice> NetworkAdapter => networkAdapterDiscovery.NetworkAdapter.Data;
        public IEnumerable<NativeWifi.WlanClient.WlanInterface> Wireless => wirelessDiscovery.WirelessInterfaces.Data;
        public IEnumerable<IHdd> Storage => storageDiscovery.StorageData.Data;
        public IEnumerable<CIMV2.Win32_VideoController> Video => videoDiscovery.Video.Data;
        public IEnumerable<WebcamEventArgs> Webcam => webcamDiscovery.Webcam.Data;
        public IEnumerable<IMemoryDimm> Memory => memoryDiscovery.Memory.Data;
        public IEnumerable<Win32_Processor> Processor => processorDiscovery.Processor.Data;
        public IEnumerable<INpu> NPU => npuDiscovery.NPU.Data;
        public IEnumerable<DeviceEventPort> USB => usbDiscovery.USB.Data;
        public IEnumerable<SensorEventArgs> Sensors => sensorDiscovery.Sensor.Data;

        public bool InitialDiscoveryComplete { get; private set; }
        public event EventHandler? AnyDiscoveryChange;
        private IDirector director;

        /// <summary>
        /// The subset rerun on hardware changes and after a deferred initial pass; the battery,
        /// memory, processor, NPU and sensor discoverers are not in it.
        /// </summary>
        private IList<IHWDiscoverer> LiveDiscoverers;

        /// <summary>
        /// Set by OnHardwareChange when a notification arrives before InitialDiscoveryComplete, and
        /// read once by RunInitialDiscovery after the first pass.
        /// </summary>
        private bool RunDiscoveryAfterInitialCompletes;
        /// <summary>
        /// True for about 50 ms after a live run starts, and any notification arriving in that
        /// window is dropped outright.
        /// </summary>
        private bool LiveDiscoveryJustStarted;
        /// <summary>
        /// Set when a notification arrives while a live run is in progress, and consumed by the
        /// loop at the end of OnHardwareChange.
        /// </summary>
        private bool LiveDiscoveryQueued;
        private bool LiveDiscoveryRunning;

        public DeviceDiscoveryManager(IDirector director, BatteryDiscovery batteryDiscovery, NetworkAdapterDiscovery networkAdapterDiscovery, StorageDiscovery storageDiscovery, VideoDiscovery videoDiscovery, WebcamDiscovery webcamDiscovery, MemoryDiscovery memoryDiscovery, ProcessorDiscovery processorDiscovery, WirelessDiscovery wirelessDiscovery, USBDiscovery usbDiscovery, NPUDiscovery npuDiscovery, SensorDiscovery sensorDiscovery)
        {
            this.director = director;
            InitialDiscoveryComplete = false;
            RunDiscoveryAfterInitialCompletes = false;
            this.batteryDiscovery = batteryDiscovery;
            this.networkAdapterDiscovery = networkAdapterDiscovery;
            this.wirelessDiscovery = wirelessDiscovery;
            this.storageDiscovery = storageDiscovery;
            this.videoDiscovery = videoDiscovery;
            this.webcamDiscovery = webcamDiscovery;
            this.memoryDiscovery = memoryDiscovery;
            this.processorDiscovery = processorDiscovery;
            this.npuDiscovery = npuDiscovery;
            this.usbDiscovery = usbDiscovery;
            this.sensorDiscovery = sensorDiscovery;
            // Each forwarding lambda passes on the original sender, so subscribers can tell which
            // discoverer's data changed.
            this.batteryDiscovery.Batteries.DataChanged += (sender, e) => AnyDiscoveryChange?.Invoke(sender, e);
            this.networkAdapterDiscovery.NetworkAdapter.DataChanged += (sender, e) => AnyDiscoveryChange?.Invoke(sender, e);
            this.wirelessDiscovery.WirelessInterfaces.DataChanged += (sender, e) => AnyDiscoveryChange?.Invoke(sender, e);
            this.storageDiscovery.StorageData.DataChanged += (sender, e) => AnyDiscoveryChange?.Invoke(sender, e);
            this.videoDiscovery.Video.DataChanged += (sender, e) => AnyDiscoveryChange?.Invoke(sender, e);
            this.webcamDiscovery.Webcam.DataChanged += (sender, e) => AnyDiscoveryChange?.Invoke(sender, e);
            this.memoryDiscovery.Memory.DataChanged += (sender, e) => AnyDiscoveryChange?.Invoke(sender, e);
            this.processorDiscovery.Processor.DataChanged += (sender, e) => AnyDiscoveryChange?.Invoke(sender, e);
            this.npuDiscovery.NPU.DataChanged += (sender, e) => AnyDiscoveryChange?.Invoke(sender, e);
            this.usbDiscovery.USB.DataChanged += (sender, e) => AnyDiscoveryChange?.Invoke(sender, e);
            this.sensorDiscovery.Sensor.DataChanged +=  (sender, e) => AnyDiscoveryChange?.Invoke(sender, e); 


            // Hard code this for now.
            LiveDiscoverers = new List<IHWDiscoverer>
            {
                storageDiscovery,
                networkAdapterDiscovery,
                usbDiscovery,
                videoDiscovery,
                webcamDiscovery,
                wirelessDiscovery
            };


            // Before InitialDiscoveryComplete, change events are forwarded but nothing is logged,
            // because RunAllDiscovery does the first log itself.
            AnyDiscoveryChange  += async (sender, e) =>
            {
                if (InitialDiscoveryComplete)
                {
                    await director.LogHardwareConfiguration();
                }
            };
        }

        /// <summary>
        /// Run initial discovery
        /// </summary>
        public async Task RunInitialDiscovery()
        {
            // The watcher task starts before discovery, so hardware events during the first pass
            // are caught. Its loop has no exit, so the final await does not return unless the
            // watcher throws.
            var wmi = WatchForWMIEvents();
            await RunAllDiscovery();
            // A hardware event during initial discovery only sets this flag, so the live set is
            // rerun here once the first pass is done.
            if (RunDiscoveryAfterInitialCompletes)
            {
                await Task.Run(() => RunSpecificDiscoveries(LiveDiscoverers));
            }
            await wmi;
        }

        public async Task RunAllDiscovery()
        {
            TextLogging.Info("Starting Inital Hardware Discovery Push");
            // All eleven discoverers run concurrently, and WhenAll waits for every one; a fault in
            // any of them is rethrown here after all finish.
            await Task.WhenAll(
                                wirelessDiscovery.DoDiscovery(),
                                batteryDiscovery.DoDiscovery(),
                                networkAdapterDiscovery.DoDiscovery(),
                                storageDiscovery.DoDiscovery(),
                                webcamDiscovery.DoDiscovery(),
                                memoryDiscovery.DoDiscovery(),
                                processorDiscovery.DoDiscovery(),
                                npuDiscovery.DoDiscovery(),
                                usbDiscovery.DoDiscovery(),
                                sensorDiscovery.DoDiscovery(),
                                videoDiscovery.DoDiscovery()
                              );
            // Signal all of the discoveryChanged Events.  They do not get fired during discovery
            AnyDiscoveryChange?.Invoke(this, new EventArgs());

            // Sometimes we should automatically run additional discovery at intervals (e.g battery)
            // Delay for a bit to let those somewhat-slower devices get their data set for the initial structures.
            await Task.Delay(1000);
            // Set only after the one-second delay, so notifications during the delay still take
            // the deferred path in OnHardwareChange.
            InitialDiscoveryComplete = true;
            // Because InitialDiscoveryComplete is already true, this raise makes the constructor's
            // handler call LogHardwareConfiguration, separately from the awaited call below.
            AnyDiscoveryChange?.Invoke(this, new EventArgs());
            TextLogging.Info("Finished Inital Hardware Discovery Push");

            if (InitialDiscoveryComplete)
            {
                await director.LogHardwareConfiguration();
            }
        }

        public async Task RunSpecificDiscovery(IHWDiscoverer discoverer)
        {
            await discoverer.DoDiscovery();
        }

        public async Task RunSpecificDiscoveries(IEnumerable<IHWDiscoverer> discoveries)
        {
            // Starts every discoverer at once and waits for all of them; an empty sequence
            // completes immediately.
            await Task.WhenAll(discoveries.Select(x => x.DoDiscovery()));
        }

        /// <summary>
        /// This is a dedicated monitor for changes to WMI/Video telling us a hardware change occurred
        /// </summary>
        private async Task WatchForWMIEvents()
        {
            TextLogging.Info("Starting Hardware Change monitor");
            // Polls every 100 ms for matching instances being created, deleted or modified, since
            // __InstanceOperationEvent is the parent of all three event classes.
            WqlEventQuery USBevents = new WqlEventQuery("__InstanceOperationEvent", TimeSpan.FromMilliseconds(100),
                              "TargetInstance isa \"Win32_USBControllerDevice\"");
            WqlEventQuery PCIevents = new WqlEventQuery("__InstanceOperationEvent", TimeSpan.FromMilliseconds(100),
                              "TargetInstance isa \"Win32_PnPEntity\"");

            // Both watchers feed the same handler as display changes, so every hardware source
            // goes through one throttling path.
            ManagementEventWatcher watcher1 = new ManagementEventWatcher();
            watcher1.EventArrived += new EventArrivedEventHandler(OnHardwareChange);
            watcher1.Query = USBevents;
            watcher1.Start();

            ManagementEventWatcher watcher2 = new ManagementEventWatcher();
            watcher2.EventArrived += new EventArrivedEventHandler(OnHardwareChange);
            watcher2.Query = PCIevents;
            watcher2.Start();

            // Display-change arguments are not EventArrivedEventArgs, so the finally block in
            // OnHardwareChange leaves them untouched.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += OnHardwareChange;
            // Fires a wireless discovery every four seconds without awaiting it, so a run slower
            // than four seconds overlaps the next one.
            while (true)
            {
                await Task.Delay(4000);
                _ = Task.Run(RunWirelessDiscovery);
            }
        }

        /// <summary>
        /// Before initial discovery finishes, a notification only marks the deferred run. After
        /// that, the first notification blocks this callback until the live set finishes.
        /// Notifications within 50 ms of a start are dropped, and those arriving during a run mark
        /// a follow-up.
        /// </summary>
        private void OnHardwareChange(object sender, EventArgs e)
        {
            try
            {
                if (InitialDiscoveryComplete)
                {
                    if (LiveDiscoveryJustStarted)
                    {
                        return;
                    }

                    if (LiveDiscoveryRunning)
                    {
                        LiveDiscoveryQueued = true;
                        return;
                    }
                    
                    // Set before the run starts and cleared by the cooldown task, so a burst of
                    // events from one device change triggers one run.
                    LiveDiscoveryJustStarted = true;
                    _ = Task.Run(LiveDiscoveryCooldown);

                    LiveDiscoveryRunning = true;
                    // Blocks the calling thread until every live discoverer finishes, which keeps
                    // LiveDiscoveryRunning true for that whole span.
                    Task.Run(RunLiveDiscovery).Wait();
                    LiveDiscoveryRunning = false;

                    // Each queued follow-up is started without waiting, so Running is cleared at
                    // once and the loop normally makes a single pass.
                    while (LiveDiscoveryQueued)
                    {
                        LiveDiscoveryQueued = false;
                        LiveDiscoveryRunning = true;
                        _ = Task.Run(RunLiveDiscoveryForConfigurationOnly);
                        LiveDiscoveryRunning = false;
                    }
                    
                }
                else
                {
                    // Start discovery after it does because if the tool is in pre-OOBE 
                    // then discovery may have already started by someone else before the event comes in.
                    RunDiscoveryAfterInitialCompletes = true;
                }
            }
            finally
            {
                // The WMI event object is disposed whether discovery ran, was skipped or threw.
                if (e is EventArrivedEventArgs arrived)
                {
                    arrived.NewEvent?.Dispose();
                }
            }
        }

        private async Task RunWirelessDiscovery()
        {
            await RunSpecificDiscovery(wirelessDiscovery);
        }

        /// <summary>
        /// Clears the just-started flag after 50 ms, which ends the window in which repeat
        /// notifications are ignored.
        /// </summary>
        private async Task LiveDiscoveryCooldown()
        {
            await Task.Delay(50);
            LiveDiscoveryJustStarted = false;
        }

        private async Task RunLiveDiscovery()
        {
            await RunSpecificDiscoveries(LiveDiscoverers);
        }

        /// <summary>
        /// Does the same work as RunLiveDiscovery and is used only for follow-ups queued while a
        /// live run was in progress.
        /// </summary>
        private async Task RunLiveDiscoveryForConfigurationOnly()
        {
            await RunSpecificDiscoveries(LiveDiscoverers);
        }
    }
}
