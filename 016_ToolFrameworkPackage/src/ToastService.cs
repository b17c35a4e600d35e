/*
 * Implements the toast contract by building one ToastMessage with a fresh Guid per call and
 * raising OnToast synchronously; the four severity methods just forward to Show with a fixed
 * ToastType.
 */
using System;

namespace ToolFrameworkPackage
{
    public class ToastService : IToastService
    {
        /// <summary>
        /// Nullable because it stays null until a handler subscribes.
        /// </summary>
        public event Action<ToastMessage>? OnToast;

        /// <summary>
        /// With no subscribers the null-conditional invoke drops the message; arguments pass
        /// through as given, and the record's positional order puts the reuse flag before the
        /// duration.
        /// </summary>
        public void Show(string instance, string title, string message, ToastType type = ToastType.Info, int durationMs = 4000, bool deleteWhenInstanceReused = true)
            => OnToast?.Invoke(new ToastMessage(instance, Guid.NewGuid(), title, message, type, deleteWhenInstanceReused, durationMs));

        public void Success(string instance, string title, string message, int durationMs = 4000, bool deleteWhenInstanceReused = true)
            => Show(instance, title, message, ToastType.Success, durationMs, deleteWhenInstanceReused);

        public void Info(string instance, string title, string message, int durationMs = 4000, bool deleteWhenInstanceReused = true)
            => Show(instance, title, message, ToastType.Info, durationMs, deleteWhenInstanceReused);

        public void Warning(string instance, string title, string message, int durationMs = 4000, bool deleteWhenInstanceReused = true)
            => Show(instance, title, message, ToastType.Warning, durationMs, deleteWhenInstanceReused);

        public void Error(string instance, string title, string message, int durationMs = 4000, bool deleteWhenInstanceReused = true)
            => Show(instance, title, message, ToastType.Error, durationMs, deleteWhenInstanceReused);
    }
}
