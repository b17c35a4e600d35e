namespace WelroLia.Models;

/// <summary>
/// Represents the state of a UI event.
/// </summary>
public enum UIEvent
{
    /// <summary>
    /// Represents the initial or default event state.
    /// </summary>
    None,

    /// <summary>
    /// The system is currently initializing resources or settings.
    /// </summary>
    Initializing,

    /// <summary>
    /// The operation is currently in progress.
    /// </summary>
    InProgress,

    /// <summary>
    /// Represents the initial state of the user interface.
    /// </summary>
    InitUI,

    /// <summary>
    /// The process has successfully completed.
    /// </summary>
    CompletedInstance,
}
