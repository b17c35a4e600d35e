using System;

namespace Interfaces
{
    /// <summary>
    /// The pipe shared by the instances of the application: the first instance is the server
    /// and listens, later instances send to it.
    /// </summary>
    public interface INamedPipeService
    {
        bool IsServer { get; }
        IDisposable Send(object message, IObserver<INamedPipeNotification> observer);
        IDisposable Listen(IObserver<INamedPipePayload> observer);
    }
}
