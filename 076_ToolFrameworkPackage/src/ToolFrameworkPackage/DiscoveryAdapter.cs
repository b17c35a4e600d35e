/*
 * Relays discovery through two events: CallDiscoveryInvoke raises CallDiscovery, and
 * CallDiscoveryResponseInvoke raises CallDiscoveryResponse with a T result; with no subscribers,
 * neither does anything.
 */
using System;

namespace ToolFrameworkPackage
{
    public abstract class DiscoveryAdapter<T>
    {
        public event EventHandler CallDiscovery;
        public event EventHandler<T> CallDiscoveryResponse;
        public DiscoveryAdapter() { }

        public void CallDiscoveryInvoke()
        {
            CallDiscovery?.Invoke(this, new EventArgs());
        }

        public void CallDiscoveryResponseInvoke(T result)
        {
            CallDiscoveryResponse?.Invoke(this, result);
        }
    }
}
