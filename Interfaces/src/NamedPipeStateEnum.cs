namespace Interfaces
{
    /// <summary>
    /// State of a message sent through the named pipe, as reported back to the sender.
    /// </summary>
    public enum NamedPipeStateEnum
    {
        Undefined,
        Received,
        Failed
    }
}
