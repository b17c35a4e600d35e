using System;

namespace Interfaces
{
    /// <summary>
    /// A message received through the named pipe, still encoded.
    /// </summary>
    public interface INamedPipePayload
    {
        string ReferenceId { get; }
        Type DataObjectType { get; }
        string Data { get; }
    }
}
