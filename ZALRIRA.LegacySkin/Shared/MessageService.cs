using System.ComponentModel;

namespace ZALRIRA.LegacySkin.Shared;

/// <summary>
/// The message a running test shows (set from its script through the test component).
/// </summary>
public class MessageService : INotifyPropertyChanged
{
    private string _message = string.Empty;

    public event PropertyChangedEventHandler? PropertyChanged;

    public string Message
    {
        get => _message;
        set
        {
            _message = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Message)));
        }
    }
}
