/*
 * Shows a privacy notification with two description lines and a fixed window title. The first
 * button falls back to the base Ok behaviour of hiding and closing. The second button launches a
 * URI through the Windows launcher.
 */
using System;
using Windows.System;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using Interfaces;

namespace SureCheck
{
    public class TelemetryPopupWindow : NotificationWindow
    {
        public TelemetryPopupWindow(ILocalizer localizer, IServiceProvider service) : base(localizer, "TelemetryPopupTitle",
            "TelemetryPopupDescription1", "TelemetryPopupDescription2", null, null, "ButtonKeepItOn", "ButtonOpenPrivacySettings", service,
            buttonAction2: OpenPrivacySettings,
            windowTitle: "Contoso Privacy Settings")
        {
        }

        private static void OpenPrivacySettings(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                var psaUri = new Uri("dorlabex://PSA");
                // The launch task is not awaited, so the handler returns at once and the catch
                // sees only exceptions from building the Uri or scheduling the task.
                Task.Run(() => Launcher.LaunchUriAsync(psaUri));
            }
            catch (Exception ex)
            {
                TextLogging.Error($"TelemetryPopupWindow: Failed to open Contoso Privacy Settings. Exception: {ex.Message}");
            }
        }
    }
}
