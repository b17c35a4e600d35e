/*
 * Shows an error notification from fixed resource keys: a subtitle, two description lines and a
 * single Ok button, with no second button or custom actions.
 */
using System;
using Interfaces;

namespace SureCheck
{
    public class SmartCheckNotificationWindow : NotificationWindow
    {
        public SmartCheckNotificationWindow(ILocalizer localizer, IServiceProvider service)
            : base(
            localizer,
            "NotificationSmartCheckError2",
            "NotificationSmartCheckError1",
            "RunStorageTestUnderComponentTest",
            null,
            null,
            "Ok",
            null,
            service)
        {
        }
    }
}
