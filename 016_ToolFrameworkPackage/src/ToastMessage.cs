/*
 * Immutable toast payload; Id separates toasts that share an Instance string.
 */
using System;

namespace ToolFrameworkPackage
{
    public record ToastMessage(string Instance, Guid Id, string Title, string Message, ToastType Type, bool DeleteWhenInstanceReused, int DurationMs = 4000);
}
