/*
 * Configures the large alert window for battery-status errors by handing the base window fixed
 * message names, the services and a true flag.
 */
using System;

namespace SureCheck
{
    public class BatteryStatusLargeAlertWindow : LargeAlertWindow
    {
        public BatteryStatusLargeAlertWindow(Interfaces.ILocalizer localizer, IServiceProvider service) : base(localizer, "NotificationBatteryStatusError1", "NotificationBatteryStatusError2", "NotificationBatteryStatusError3", "RunBatteryCheckUnderComponentTest", service, true)
        {
        }
    }
}
