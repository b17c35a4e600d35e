using System;
using System.Threading.Tasks;
using Interfaces;
using WelroLia.NamedPipe;
using WelroLia.NamedPipe.Messages;
using Xunit;

namespace Host.Tests
{
    public class NamedPipeTests
    {
        private class Observer : IObserver<INamedPipePayload>, IObserver<INamedPipeNotification>
        {
            public TaskCompletionSource<INamedPipePayload> Payload { get; } = new();
            public TaskCompletionSource<INamedPipeNotification> Notification { get; } = new();
            public TaskCompletionSource<bool> Completed { get; } = new();

            public void OnNext(INamedPipePayload value) => Payload.TrySetResult(value);
            public void OnNext(INamedPipeNotification value) => Notification.TrySetResult(value);
            public void OnError(Exception error) { Payload.TrySetException(error); Notification.TrySetException(error); }
            public void OnCompleted() => Completed.TrySetResult(true);
        }

        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        [Fact]
        public async Task SecondInstanceSendsLaunchMainWindowToTheServerAndGetsAcknowledged()
        {
            var name = Guid.NewGuid().ToString();
            using var server = new Service(name);
            using var client = new Service(name);
            Assert.True(server.IsServer);
            Assert.False(client.IsServer);

            var listening = new Observer();
            using var listener = server.Listen(listening);
            var sending = new Observer();
            using var sender = client.Send(new LaunchMainWindow(true), sending);

            var payload = await listening.Payload.Task.WaitAsync(Wait);
            Assert.Equal(typeof(LaunchMainWindow), payload.DataObjectType);
            Assert.True(new Codec().Decode<LaunchMainWindow>(payload).IsVisible);

            var notification = await sending.Notification.Task.WaitAsync(Wait);
            Assert.Equal(NamedPipeStateEnum.Received, notification.State);
            Assert.Equal(payload.ReferenceId, notification.ReferenceId);
        }

        [Fact]
        public async Task StopListeningEndsTheServerLoop()
        {
            var name = Guid.NewGuid().ToString();
            using var server = new Service(name);
            using var client = new Service(name);
            var listening = new Observer();
            using var listener = server.Listen(listening);

            var sending = new Observer();
            client.Send(new StopListening(), sending);

            Assert.True(await listening.Completed.Task.WaitAsync(Wait));
            Assert.False(listening.Payload.Task.IsCompleted);
            Assert.Equal(NamedPipeStateEnum.Received, (await sending.Notification.Task.WaitAsync(Wait)).State);
        }
    }
}
