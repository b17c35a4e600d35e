namespace ZALRIRA.Tool.Abstractions;

/// <summary>
/// Day bits of a weekly scheduled task (Sunday is the lowest bit).
/// </summary>
[Flags]
public enum TaskOfWeek
{
    Sunday = 1,
    Monday = 2,
    Tuesday = 4,
    Wednesday = 8,
    Thursday = 16,
    Friday = 32,
    Saturday = 64,
}
