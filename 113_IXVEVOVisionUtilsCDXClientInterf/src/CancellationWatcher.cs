/*
 * Runs a callback when a token is cancelled, calling it at once if cancellation was already
 * requested.
 */
using System;
using System.Threading;

public static class CancellationWatcher
{
    public static void WatchToken(CancellationToken token, Action onCanceled)
    {
        if (token.IsCancellationRequested)
        {
            onCanceled?.Invoke();
            return;
        }
        token.Register(() => onCanceled?.Invoke());
    }    
}
