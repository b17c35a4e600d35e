/*
 * Finds driver updates through late-bound COM objects, keeps them in a dictionary keyed by title,
 * and later downloads and installs a chosen subset. Initialize runs the whole query synchronously.
 * It raises the started event before the query and the finished event after it, and it sets the
 * two status flags that LateInitialize reads. LateInitialize lets a listener that subscribes after
 * discovery still receive the finished event. UpdateDrivers and UpdateAllDrivers do nothing until
 * Discovered is set, then pass their selection to a static download-then-install helper that logs
 * failures instead of throwing them.
 */
namespace WelroLia
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using ToolFrameworkPackage;

    public class DriverDiscovery : IInitialize<DriverDiscovery>
    {
        public IInstanceDictionary<DriverInformation> Discovered { get; private set; }
        public event EventHandler<IInstanceDictionary<DriverInformation>> DriverDiscoveryFinished;
        public event EventHandler<IInstanceDictionary<DriverInformation>> DriverDiscoveryStarted;
        /// <summary>
        /// Starts true, so the object reports discovery as in progress even before Initialize is
        /// called.
        /// </summary>
        public bool DiscoveringDrivers { get; set; } = true;
        public bool DiscoveryCompleted { get; set; }
        /// <summary>
        /// True only when both events have at least one handler attached.
        /// </summary>
        public bool EventsRegistered => this.DriverDiscoveryFinished != null && this.DriverDiscoveryStarted != null;

        /// <summary>
        /// Discovery of drivers
        /// </summary>
        public Task<DriverDiscovery> Initialize()
        {
            try
            {
                // Discovered has not been assigned yet at this point, so on the first run the
                // started event carries null.
                this.DriverDiscoveryStarted?.Invoke(this, this.Discovered);
                DiscoveringDrivers = true;
                DiscoveryCompleted = false;

                dynamic driverObj = Activator.CreateInstance(Type.GetTypeFromProgID("ConsentCore.UpdateSession"));

                driverObj.DriverQuery("SOFTPAQINSTALL", 7, "1");

                dynamic accessor = Activator.CreateInstance(Type.GetTypeFromProgID("Microsoft.Update.Session"));
                dynamic um = accessor.CreateAccessor();
                um.ClientApplicationID = "SOFTPAQINSTALL";
                um.ClientManagerMode = 1;
                um.ClientSelection = 3;

                string criteria = "DRIVER_SEARCH_CRITERIA";
                dynamic updates = um.UpdateList(criteria).Updates;

                IInstanceDictionary<DriverInformation> drives = new InstanceDictionary<DriverInformation>();

                for (int i = 0; i < updates.Count; i++)
                {
                    try
                    {
                        // When titles are duplicated, the first update wins. An update whose title
                        // read or DriverInformation construction throws is skipped, and the loop
                        // moves on to the next index.
                        if (!drives.ContainsKey(updates[i].Title))
                        {
                            drives.Add(updates[i].Title, new DriverInformation(updates[i]));
                        }
                    }
                    catch (Exception) { }
                }
                // Discovered is replaced only once the whole list is built, so readers never see a
                // partly filled dictionary.
                Discovered = drives;

                foreach (dynamic registration in driverObj.Registrations)
                {
                    // Only non-default registrations carrying the same client id set on the
                    // accessor above are passed to RemoveQuery.
                    if (registration.IsDefault == false && registration.ClientApplicationID == "SOFTPAQINSTALL")
                    {
                        driverObj.RemoveQuery(registration.ClientApplicationID);
                    }
                }

                new EventLogger(Events.DriverDiscoverySource).InformationAsync(Events.DriverDiscoverySummary, EventLoggerInstanceId.DriverDiscoverySummary, nameof(DriverDiscovery));
            }
            catch (Exception)
            {
                // After any failure Discovered is an empty dictionary rather than null. The update
                // methods then reach the helper, which returns at its zero-count check.
                Discovered = new InstanceDictionary<DriverInformation>();
            }
            // These flags are set, and the finished event is raised, whether discovery succeeded
            // or failed.
            DiscoveringDrivers = false;
            DiscoveryCompleted = true;

            this.DriverDiscoveryFinished?.Invoke(this, this.Discovered);

            // All work has already run on the caller's thread, so the returned task is already
            // complete.
            return Task.FromResult(this);
        }

        /// <summary>
        /// Late initialize for event registration throgh listersning to the discovery finished event
        /// </summary>
        public Task LateInitialize()
        {
            // Before completion nothing is raised here, because Initialize raises the finished
            // event itself when it ends.
            if (DiscoveryCompleted)
            {
                this.DriverDiscoveryFinished?.Invoke(this, this.Discovered);
                return Task.CompletedTask;
            }
            return Task.CompletedTask;
        }

        public void UpdateDrivers(IEnumerable<string> selectedTitles)
        {
            if (Discovered == null)
            {
                return;
            }

            // Titles are compared ordinal and case-insensitive, so "audio driver" selects an entry
            // titled "Audio Driver". Unknown titles are ignored. The filter is lazy and first runs
            // inside the helper's try, so a null selectedTitles is logged there rather than thrown
            // here.
            DownloadInstallDrivers(Discovered.Values.Where(b => selectedTitles.Contains(b.Title, StringComparer.OrdinalIgnoreCase)));
        }

        public void UpdateAllDrivers()
        {
            if (Discovered == null)
            {
                return;
            }

            DownloadInstallDrivers(Discovered.Values);
        }

        private static void DownloadInstallDrivers(IEnumerable<DriverInformation> devices)
        {
            try
            {
                // The selection is materialized once, so both loops below work over the same list.
                var deviceList = devices.ToList();
                if (deviceList.Count == 0)
                {
                    return;
                }

                Type updateCollectionType = Type.GetTypeFromProgID("Microsoft.Update.UpdateColl");
                Type updateSessionType = Type.GetTypeFromProgID("Microsoft.Update.Session");

                dynamic downloadUpdates = Activator.CreateInstance(updateCollectionType);

                // Add all selected drivers to the download collection
                foreach (DriverInformation device in deviceList)
                {
                    downloadUpdates.Add(device.Update);
                }

                // Create downloader, assign update collection, and download
                dynamic updateSession = Activator.CreateInstance(updateSessionType);
                dynamic downloader = updateSession.CreateUpdateDownloader();
                downloader.Updates = downloadUpdates;
                downloader.Download();

                // Create a separate collection for installation
                dynamic installUpdates = Activator.CreateInstance(updateCollectionType);

                // Add all successfully downloaded drivers to the install collection
                foreach (DriverInformation device in deviceList)
                {
                    // Only updates that report as downloaded are queued for install, so a failed
                    // download of one driver does not keep the others from being installed.
                    if (device.Update.IsDownloaded)
                    {
                        installUpdates.Add(device.Update);
                    }
                }
                dynamic installer = updateSession.CreateUpdateInstaller();
                installer.Updates = installUpdates;
                installer.Install();
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // The HRESULT is printed as eight uppercase hex digits next to the message.
                TextLogging.Error($"Driver update COM error: {ex.Message} (HRESULT: 0x{ex.HResult:X8})");
                TextLogging.Debug($"Stack trace: {ex.StackTrace}");
            }
            catch (Exception ex)
            {
                TextLogging.Error($"Driver update error: {ex.Message}");
                TextLogging.Debug($"Stack trace: {ex.StackTrace}");
            }
        }
    }
}
