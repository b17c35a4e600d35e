/*
 * Shows a battery status error notification by handing NotificationWindow fixed resource keys for
 * a subtitle, two description lines and one Ok button.
 */
using System;
using Interfaces;

namespace SureCheck
{
    public class BatteryStatusNotificationWindow : NotificationWindow
    {
        public BatteryStatusNotificationWindow(ILocalizer localizer, IServiceProvider service)
        : base(localizer, "NotificationBatteryStatusError2", "NotificationBatteryStatusError1", "RunBatteryCheckUnderComponentTest", null, null, "Ok", null, service)
        {
        }
    }
}
