/*
 * Polls network reachability in the background and shares the result through static state. Each
 * constructed instance adds its toast handler to the static change event and starts its own
 * endless loop. That loop pings, reports the outcome to HandleConnectionUpdate, then waits before
 * the next round. HandleConnectionUpdate writes the shared flag and raises the event only when the
 * value flips. The static Disable and Enable methods let any caller pause the checks without
 * stopping the loop.
 */
using System;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using System.Net.NetworkInformation;

namespace ToolFrameworkPackage.ManagedWifi
{
    public class NetworkReady
    {
        /// <summary>
        /// Starts as true, so a first successful check raises no event, while a first failure
        /// raises one reporting false. It is volatile because the background loop writes it while
        /// other threads read it.
        /// </summary>
        private static volatile bool internetConnected = true;
        public static bool InternetConnected { get => internetConnected; }

        private static volatile bool checkDisabled = false;
        public static bool CheckDisabled { get => checkDisabled; }

        public static event EventHandler<bool> InternetConnectionUpdated;

        private Localizer Localizer { get; }

        private readonly string pingDestination = TomainDecryptor.Pd();
        private readonly string pingDestination2 = TomainDecryptor.P2();
        /// <summary>
        /// Milliseconds between rounds; pingTimeout is the per-ping limit, also in milliseconds.
        /// </summary>
        private readonly ushort pollDelay = 3000;
        private readonly ushort pingTimeout = 3000;
        /// <summary>
        /// The attempt loop runs retries + 1 times: with 2, one ping goes to the first destination,
        /// then up to two go to the second.
        /// </summary>
        private readonly ushort retries = 2;

        private readonly IToastService ToastService;

        public NetworkReady(IToastService toastService, Localizer localizer)
        {
            ToastService = toastService;
            InternetConnectionUpdated += OnConnectionUpdatedShowToast;
            _ = Task.Run(RunPeriodicCheck);
            Localizer = localizer;
        }

        private async Task RunPeriodicCheck()
        {
            // initial quick check
            try
            {
                await CheckForInternet();
            }
            catch
            {
                HandleConnectionUpdate(this, false);
            }

            while (true)
            {
                // The delay still runs while polling is disabled, so a paused loop wakes every
                // pollDelay just to read the flag.
                await Task.Delay(pollDelay);

                if (CheckDisabled)
                {
                    continue;
                }
                try
                {
                    await CheckForInternet();

                }
                catch
                {
                    // A ping that throws counts as no connection, and the loop keeps running.
                    HandleConnectionUpdate(this, false);
                }
            }
        }

        private async Task CheckForInternet()
        {
            var ping = new Ping();
            for (int i = 0; i <= retries; i++)
            {
                var response = await ping.SendPingAsync(i == 0 ? pingDestination : pingDestination2, pingTimeout);

                if (response.Status == IPStatus.Success)
                {
                    HandleConnectionUpdate(this, response.Status.Equals(IPStatus.Success));
                    return;
                }
            }

            // Reached only when every attempt returned a non-success status.
            HandleConnectionUpdate(this, false);
        }

        private void HandleConnectionUpdate(object? sender, bool hasInternet)
        {
            // avoiding spamming toast notifications
            if (InternetConnected != hasInternet)
            {
                internetConnected = hasInternet;
                InternetConnectionUpdated?.Invoke(this, hasInternet);
            }
        }

        public static void DisableNetworkPolling()
        {
            checkDisabled = true;
        }

        public static void EnableNetworkPolling()
        {
            checkDisabled = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread from the polling task, since the event is only raised from
        /// there.
        /// </summary>
        private void OnConnectionUpdatedShowToast(object sender, bool isConnected)
        {
            if (isConnected)
            {
                ToastService.Success(TomainDecryptor.Sub(), Localizer.GetLocalizedString(TomainDecryptor.Mes1()), GlobalSetting.ProductCode, 4000, true);
            }
            else
            {
                ToastService.Error(TomainDecryptor.Sub(), Localizer.GetLocalizedString(TomainDecryptor.Mes2()), Localizer.GetLocalizedString(TomainDecryptor.Mes3()), 0, true);
            }
        }
    }
}
