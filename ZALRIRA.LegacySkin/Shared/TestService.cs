using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZALRIRA.LegacySkin.Shared;

/// <summary>
/// Run state of the Legacy skin's test pages: whether tests are executing, being cancelled or
/// done. The pages re-render on PropertyChanged.
/// </summary>
public class TestService : INotifyPropertyChanged
{
    private bool _isExecuting;
    private bool _isCancelling;
    private bool _isCancelled;
    private bool _testExecutionComplete;

    public event PropertyChangedEventHandler? PropertyChanged;

    public bool IsExecuting
    {
        get => _isExecuting;
        set => Set(ref _isExecuting, value);
    }

    public bool IsCancelling
    {
        get => _isCancelling;
        set => Set(ref _isCancelling, value);
    }

    public bool IsCancelled
    {
        get => _isCancelled;
        set => Set(ref _isCancelled, value);
    }

    public bool TestExecutionComplete
    {
        get => _testExecutionComplete;
        set => Set(ref _testExecutionComplete, value);
    }

    /// <summary>
    /// Back to the state before any run, as when a test page loads or its results view closes.
    /// </summary>
    public void Reset()
    {
        IsExecuting = false;
        IsCancelling = false;
        IsCancelled = false;
        TestExecutionComplete = false;
    }

    private void Set(ref bool field, bool value, [CallerMemberName] string? name = null)
    {
        if (field == value) return;
        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
