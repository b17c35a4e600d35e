using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using Interfaces;
using WelroLia.NamedPipe.Messages;

namespace WelroLia.NamedPipe
{
    /// <summary>
    /// The pipe shared by all instances of the application. The instance that first takes the
    /// name is the server: it listens and hands every message it receives to its observer.
    /// Every message is answered with an <see cref="Acknowledgement"/>, which the sender's
    /// observer receives as a notification.
    /// </summary>
    public class Service : INamedPipeService, IDisposable
    {
        private const int ConnectTimeout = 5000;

        private readonly string pipeName;
        private readonly Mutex instanceMutex;
        private readonly Codec codec = new Codec();

        public bool IsServer { get; }

        public Service(string pipeName)
        {
            this.pipeName = pipeName;

            // The name is held for the life of this instance, so a later instance finds it taken.
            instanceMutex = new Mutex(true, "Global\\" + pipeName, out bool createdNew);
            IsServer = createdNew;
        }

        public IDisposable Listen(IObserver<INamedPipePayload> observer)
        {
            var cancel = new CancellationTokenSource();
            Task.Run(() => ListenAsync(observer, cancel.Token));
            return cancel;
        }

        public IDisposable Send(object message, IObserver<INamedPipeNotification> observer)
        {
            var cancel = new CancellationTokenSource();
            Task.Run(() => SendAsync(message, observer, cancel.Token));
            return cancel;
        }

        private async Task ListenAsync(IObserver<INamedPipePayload> observer, CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    using (var server = new NamedPipeServerStream(pipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                    {
                        await server.WaitForConnectionAsync(token);

                        var reader = new StreamReader(server);
                        var writer = new StreamWriter(server) { AutoFlush = true };

                        var line = await reader.ReadLineAsync(token);
                        if (line == null)
                            continue;

                        var payload = codec.Read(line);
                        var status = NamedPipeStateEnum.Received;
                        if (payload.DataObjectType == typeof(StopListening))
                        {
                            await writer.WriteLineAsync(codec.Encode(new Acknowledgement { ReferenceId = payload.ReferenceId, Status = status }, payload.ReferenceId));
                            observer.OnCompleted();
                            return;
                        }

                        try
                        {
                            observer.OnNext(payload);
                        }
                        catch (Exception ex)
                        {
                            status = NamedPipeStateEnum.Failed;
                            observer.OnError(ex);
                        }

                        await writer.WriteLineAsync(codec.Encode(new Acknowledgement { ReferenceId = payload.ReferenceId, Status = status }, payload.ReferenceId));
                    }
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
            }
        }

        private async Task SendAsync(object message, IObserver<INamedPipeNotification> observer, CancellationToken token)
        {
            var referenceId = Guid.NewGuid().ToString();
            try
            {
                using (var client = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut, PipeOptions.Asynchronous))
                {
                    await client.ConnectAsync(ConnectTimeout, token);

                    var reader = new StreamReader(client);
                    var writer = new StreamWriter(client) { AutoFlush = true };

                    await writer.WriteLineAsync(codec.Encode(message, referenceId));

                    var line = await reader.ReadLineAsync(token);
                    var ack = line == null ? new Acknowledgement { ReferenceId = referenceId } : codec.Decode<Acknowledgement>(codec.Read(line));

                    observer?.OnNext(new Notification(ack.ReferenceId, ack.Status));
                    observer?.OnCompleted();
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                observer?.OnError(ex);
            }
        }

        public void Dispose()
        {
            instanceMutex.Dispose();
        }

        private class Notification : INamedPipeNotification
        {
            public Notification(string referenceId, NamedPipeStateEnum state)
            {
                ReferenceId = referenceId;
                State = state;
            }

            public string ReferenceId { get; }

            public NamedPipeStateEnum State { get; }
        }
    }
}
