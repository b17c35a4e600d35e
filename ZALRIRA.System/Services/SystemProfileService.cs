using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ZALRIRA.System.Services;

/// <summary>
/// The system profile is the newest scan the agent writes to its ConfigDir (me_dia_*.xml). The
/// service checks for it in the background and tells its listeners when a scan is there
/// (ServiceReady) or when none can be read (ServiceFailed).
/// </summary>
public static class SystemProfileService
{
    private static readonly string ConfigDir = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
        "IXVEVO", "IXVEVO One Agent", "ConfigDir");

    private static int s_started;

    public static volatile bool IsReady;
    public static volatile bool HasFailed;
    public static event Action? ServiceReady;
    public static event Action<string>? ServiceFailed;

    /// <summary>The folder the scans are read from (ConfigDir of the agent unless set otherwise).</summary>
    public static string ScanDirectory { get; set; } = ConfigDir;

    /// <summary>Starts the check once; later calls do nothing until Invalidate.</summary>
    public static void StartInBackground()
    {
        if (Interlocked.CompareExchange(ref s_started, 1, 0) != 0) return;
        _ = Task.Run(Check);
    }

    /// <summary>Forgets the last result and checks again.</summary>
    public static void Invalidate()
    {
        IsReady = false;
        HasFailed = false;
        Interlocked.Exchange(ref s_started, 0);
        StartInBackground();
    }

    private static void Check()
    {
        try
        {
            bool found = Directory.Exists(ScanDirectory)
                && Directory.EnumerateFiles(ScanDirectory, "me_dia_*.xml").Any();
            if (!found)
            {
                HasFailed = true;
                ServiceFailed?.Invoke("No system scan in " + ScanDirectory);
                return;
            }
            IsReady = true;
            HasFailed = false;
            ServiceReady?.Invoke();
        }
        catch (Exception ex)
        {
            HasFailed = true;
            ServiceFailed?.Invoke(ex.Message);
        }
    }
}
