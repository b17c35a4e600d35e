/*
 * Declares how tool code raises toast notifications: a caller picks a severity through Show or a
 * per-severity shortcut, and OnToast subscribers receive each resulting message.
 */
using System;

namespace ToolFrameworkPackage
{
    public enum ToastType
    {
        Success, Error, Warning, Info
    }
    public interface IToastService
    {
        event Action<ToastMessage> OnToast;

        /// <summary>
        /// Defaults are Info severity and 4000 ms; the four shortcuts below fix the type and keep
        /// the same duration and reuse defaults.
        /// </summary>
        void Show(string instance, string title, string message, ToastType type = ToastType.Info, int durationMs = 4000, bool deleteWhenInstanceReused = true);
        void Success(string instance, string title, string message, int durationMs = 4000, bool deleteWhenInstanceReused = true);
        void Info(string instance, string title, string message, int durationMs = 4000, bool deleteWhenInstanceReused = true);
        void Warning(string instance, string title, string message, int durationMs = 4000, bool deleteWhenInstanceReused = true);
        void Error(string instance, string title, string message, int durationMs = 4000, bool deleteWhenInstanceReused = true);
    }
}
