namespace Interfaces
{
    /// <summary>
    /// Tells the sender of a message what became of it.
    /// </summary>
    public interface INamedPipeNotification
    {
        string ReferenceId { get; }
        NamedPipeStateEnum State { get; }
    }
}
