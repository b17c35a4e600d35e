/*
 * Reports once, through IsReady and OnReady, that a file matching a fixed pattern in a folder
 * under Program Files has been written since this class was first initialized. Arm and Reset first
 * check for such a file already present. If there is none, they start a FileSystemWatcher for new
 * files and a poll every two seconds, and whichever sees a match first calls Signal. Signal tears
 * both down. Errors and the poll deadline go through Fail, which sets HasFailed and raises
 * OnFailure but does not itself disarm anything.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ZALRIRA.SharedComponents.Services.GatewayReload;

/// <summary>
/// Watches a Gateway config directory for a config file written during this session, signalling when
/// Gateway has regenerated configuration. Combines filesystem events with a polling
/// fallback and a timeout, plus a catch-up check for a file that already exists when arming.
/// </summary>
internal static class GatewayConfigWatcher
{
    private static readonly string ConfigDir = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
        pa.yy.ey(),
        pa.yy.eZ(),
        pa.yy.ez());

    /// <summary>
    /// Captured once at type initialization and never moved by Reset, so a file written after
    /// startup but before a Reset still counts as current.
    /// </summary>
    private static readonly DateTime s_sessionStartUtc = DateTime.UtcNow;
    private static readonly TimeSpan s_pollTimeout = TimeSpan.FromMinutes(10);
    private static readonly TimeSpan s_reloadTimeout = TimeSpan.FromMinutes(3);

    private static FileSystemWatcher? s_watcher;
    private static CancellationTokenSource? s_pollCts;
    /// <summary>
    /// These 0/1 flags are changed only with Interlocked. s_started stops a second watcher and poll
    /// loop from being created, and s_detected lets Signal act only once until Reset clears it.
    /// </summary>
    private static int s_started;
    private static int s_detected;

    public static volatile bool IsReady;
    public static volatile bool HasFailed;
    public static event Action? OnReady;
    public static event Action<string>? OnFailure;

    /// <summary>
    /// First-time arm. Subsequent calls are no-ops (guarded by compare-and-swap on <see cref="s_started"/>).
    /// </summary>
    public static void Arm()
    {
        if (IsReady) return;
        // The catch-up check runs before the started guard, so an existing match signals at once
        // and no watcher or poll loop is created.
        if (DetectExistingCurrentEnv()) { Signal(); return; }

        if (Interlocked.CompareExchange(ref s_started, 1, 0) != 0) return;
        StartWatcher();
        s_pollCts = new CancellationTokenSource();
        _ = PollForNewerEnv(s_pollCts.Token);
    }

    /// <summary>
    /// Re-arm for a new pending operation. Resets all state so the watcher can be used
    /// again, polling with the shorter reload timeout.
    /// </summary>
    public static void Reset()
    {
        // Disarming first cancels the previous poll loop and disposes its watcher, so clearing the
        // flags below cannot leave a second loop running.
        DisarmWatcher();
        Interlocked.Exchange(ref s_started, 0);
        Interlocked.Exchange(ref s_detected, 0);
        IsReady = false;
        HasFailed = false;
        if (DetectExistingCurrentEnv()) { Signal(); return; }

        if (Interlocked.CompareExchange(ref s_started, 1, 0) != 0) return;
        StartWatcher();
        s_pollCts = new CancellationTokenSource();
        // Passing s_reloadTimeout gives this loop a 3-minute deadline instead of the 10-minute
        // default used by Arm.
        _ = PollForNewerEnv(s_pollCts.Token, s_reloadTimeout);
    }

    private static void StartWatcher()
    {
        try
        {
            Directory.CreateDirectory(ConfigDir);
            s_watcher = new FileSystemWatcher(ConfigDir, pa.yy.eW())
            {
                NotifyFilter = NotifyFilters.FileName | NotifyFilters.CreationTime,
                EnableRaisingEvents = true
            };
            s_watcher.Created += OnCreated;
            s_watcher.Error += OnError;
        }
        catch (Exception ex)
        {
            Fail(pa.yy.ew() + ex.Message);
        }
    }

    private static void OnError(object sender, ErrorEventArgs e)
    {
        var ex = e.GetException();
        Fail(pa.yy.eX() + ex.Message);
    }

    private static void OnCreated(object sender, FileSystemEventArgs e)
    {
        try
        {
            var fi = new FileInfo(e.FullPath);
            // A created event alone is not enough: a file whose last write time is earlier than
            // session start is ignored.
            if (fi.LastWriteTimeUtc < s_sessionStartUtc) return;
        }
        catch { Fail(pa.yy.ex()); return; }

        Signal();
    }

    private static async Task PollForNewerEnv(CancellationToken ct, TimeSpan? overrideTimeout = null)
    {
        var overall = overrideTimeout ?? s_pollTimeout;
        var deadline = DateTime.UtcNow + overall;
        try
        {
            while (!ct.IsCancellationRequested)
            {
                // When DisarmWatcher cancels the token, this delay throws TaskCanceledException,
                // which the first catch below swallows without calling Fail.
                await Task.Delay(2000, ct);
                if (DetectExistingCurrentEnv()) { Signal(); return; }
                // With the 3-minute reload timeout and 2-second delays, about 90 checks run before
                // this branch reports failure and stops the watcher.
                if (DateTime.UtcNow >= deadline)
                {
                    Fail($"{pa.yy.NU()}{overall.TotalMinutes.ToString(pa.yy.h())}{pa.yy.Nu()}{pa.yy.NV()}");
                    DisarmWatcher();
                    return;
                }
            }
        }
        catch (TaskCanceledException) { }
        catch (Exception ex) { Fail(pa.yy.Nv() + ex.Message); }
    }

    private static void Signal()
    {
        // Only the first caller passes this guard, whether it is the watcher, the poll loop or a
        // catch-up check, so OnReady is raised once per arming.
        if (Interlocked.CompareExchange(ref s_detected, 1, 0) != 0) return;
        IsReady = true;
        HasFailed = false;
        DisarmWatcher();
        OnReady?.Invoke();
    }

    private static void Fail(string message)
    {
        HasFailed = true;
        OnFailure?.Invoke(message);
    }

    private static void DisarmWatcher()
    {
        s_pollCts?.Cancel();
        if (s_watcher != null)
        {
            s_watcher.EnableRaisingEvents = false;
            s_watcher.Created -= OnCreated;
            s_watcher.Error -= OnError;
            s_watcher.Dispose();
            s_watcher = null;
        }
    }

    private static bool DetectExistingCurrentEnv()
    {
        try
        {
            if (!Directory.Exists(ConfigDir)) return false;
            // Uses the same filter as the watcher and accepts any matching file last written at or
            // after session start, not only files created while watching.
            return Directory.EnumerateFiles(ConfigDir, pa.yy.eW())
                .Select(f => new FileInfo(f))
                .Any(fi => fi.LastWriteTimeUtc >= s_sessionStartUtc);
        }
        catch (Exception ex)
        {
            Fail(pa.yy.eY() + ex.Message);
            return false;
        }
    }
}
