/*
 * Runs a tool as a separate hidden process and turns the text lines arriving on a shared channel
 * into progress updates and a pass or fail result. The constructor resolves T from the service
 * provider to get the Id that is passed to the child process. ExExecute starts the process and
 * then reads the channel in a loop. The exit handler's marker line ends the run as cancelled,
 * progress lines drive FireUpdateProgress, and a result line carrying JSON ends the run with the
 * parsed state. ExCancel and ExAbort kill whichever process the latest ExExecute started.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Resources;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Channels;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    public abstract class ToolLauncherBase<T> : ToolBase, IMappedTool where T : ITool
    {
        /// <summary>
        /// A dynamic member read whose member name is TextEntry13. It fetches the state value from
        /// the deserialized JSON and is created once per closed generic type.
        /// </summary>
        private static readonly CallSite<Func<CallSite, object, object>> StateMemberSite =
            CallSite<Func<CallSite, object, object>>.Create(Binder.GetMember(CSharpBinderFlags.None,
                ResourceStrings.TextEntry13(), typeof(ToolLauncherBase<T>),
                new[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }));

        private readonly Channel<string> channel;

        private Process process;
        public abstract override Guid Id { get; }

        protected ToolLauncherBase(IServiceProvider sp, Channel<string> channel)
        {
            // GetRequiredService throws when T is not registered, so construction fails rather
            // than leaving MappedId unset.
            MappedId = sp.GetRequiredService<T>().Id;
            this.channel = channel;
        }

        public Guid MappedId { get; }

        protected override IResultMetaData ResultMetaData => null;

        public override string ToolVersion => ResourceStrings.TextEntry0();

        public override string Description => ResourceStrings.TextEntry1();

        public override bool HandlesDuration => true;

        public override bool HandlesUpdateProgress => true;

        public override bool ExPreInstall() => true;

        /// <summary>
        /// Runs when the child process exits. Writing TextEntry2 wakes the read loop below, which
        /// treats that line as cancellation.
        /// </summary>
        private void OnProcessOnExited(object sender, EventArgs e) => channel.Writer.TryWrite(ResourceStrings.TextEntry2());

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework,
            string instance = null, string commandLineArgs = null)
        {
            try
            {
                ProcessStartInfo processStartInfo = null;

                // Escaping keeps spaces or quotes in the instance name from splitting the argument
                // list. A null instance becomes an empty string.
                var escapedInstance = Uri.EscapeDataString(instance ?? string.Empty);
                // Joins MappedId, the escaped instance and the duration in seconds, with
                // TextEntry5 between each pair.
                var args =
                    $"{ResourceStrings.TextEntry4()}{MappedId}{ResourceStrings.TextEntry5()}{escapedInstance}{ResourceStrings.TextEntry5()}{duration.TotalSeconds}" +
                    ResourceStrings.TextEntry6();
                    
                processStartInfo = new ProcessStartInfo
                {
                    FileName = ResourceStrings.TextEntry7(),
                    Arguments = ResourceStrings.TextEntry8() + args,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                process = Process.Start(processStartInfo);

                if (process == null)
                    return new BoolTestResult(false);

                // Exited is raised only when EnableRaisingEvents is true, so this must be set
                // before relying on the handler.
                process.EnableRaisingEvents = true;
                process.Exited += OnProcessOnExited;

                while (true)
                {
                    // Waits with no timeout. The loop ends only on the exit marker, a result line
                    // or an exception.
                    var line = await channel.Reader.ReadAsync();

                    // Check if cancel signal
                    if (line == ResourceStrings.TextEntry2())
                    {
                        FrameworkContext.Cancel();
                        return new BoolTestResult(false, ResourceStrings.TextEntry9());
                    }

                    if (line.StartsWith(ResourceStrings.TextEntry10()))
                    {
                        // A missing second field or a non-numeric value throws, and the catch
                        // turns that into a failed result carrying the exception message.
                        var parts = line.Split(':');

                        var step = int.Parse(parts[1]);
                        FrameworkContext.FireUpdateProgress(step);
                        continue;
                    }

                    if (line.StartsWith(ResourceStrings.TextEntry11()))
                    {
                        // Unhooked before returning so that the process exiting after its report
                        // does not queue a TextEntry2 line in the shared channel for a later read.
                        process.Exited -= OnProcessOnExited;
                        // Skips seven characters, matching the seven-byte slice behind
                        // TextEntry11.
                        var jsonString = line.Substring(7);
                        dynamic resultObject = JsonConvert.DeserializeObject(jsonString);

                        if (resultObject == null)
                        {
                            return new BoolTestResult(false, ResourceStrings.TextEntry12() + line);
                        }

                        object stateValue = StateMemberSite.Target(StateMemberSite, (object)resultObject);
                        // If the member is missing or cannot be converted to State, the runtime
                        // binder throws and the catch reports failure.
                        var state = (State)(dynamic)stateValue;
                        return new BoolTestResult(state == State.Pass);
                    }
                }
            }
            catch (Exception ex)
            {
                return new BoolTestResult(false, ex.Message);
            }
        }

        public override bool ExUninstall() => true;

        public override bool ExCancel()
        {
            // Does nothing before the first ExExecute, because process is still null.
            process?.Kill();
            return true;
        }

        public override bool ExAbort()
        {
            process?.Kill();
            return true;
        }
    }
}
