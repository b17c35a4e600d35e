namespace ZALRIRA.LegacySkin.Shared;

/// <summary>
/// Whether a background tool is running while a test page is open.
/// </summary>
public enum BackgroundToolState
{
    Idle,
    Executing,
    TimedOut,
}
