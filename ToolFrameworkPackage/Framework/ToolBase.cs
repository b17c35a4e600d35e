// Missing base class of the tool framework: root of every ITool implementation
// (036 BlazorToolBase, ProcessToolWrapperBase, AssemblyToolBase, InteractiveTestBase and the tools).
// Members and behaviour worked out from the callers (026 ToolContext/ToolLoader, 036, the WelroLia tools).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    public abstract class ToolBase : ITool
    {
        private IResultMetaData resultMetaData;

        public virtual Guid Id => GetType().GUID;

        public virtual string ToolName => GetLocalizedString("ToolName");

        public virtual string ToolNameInvariant => GetInvariantString("ToolName");

        public virtual string Description => GetLocalizedString("Description");

        public virtual string ToolVersion => GetType().Assembly.GetName().Version?.ToString() ?? string.Empty;

        public virtual bool HasTroubleshootingUI => false;

        /// <summary>
        /// The loader adds instance ids to this list, so it is kept for the life of the tool.
        /// </summary>
        public virtual List<string> Instances { get; } = new List<string>();

        public virtual string Instance { get; set; } = string.Empty;

        public virtual List<ToolContextKey> Keys =>
            Instances.Any()
                ? Instances.Select(i => new ToolContextKey(Id, i)).ToList()
                : new List<ToolContextKey> { new ToolContextKey(Id, string.Empty) };

        public virtual Type GuiType => null;

        public virtual string GuiHtml => string.Empty;

        public virtual string GuiJavascript => string.Empty;

        public IFrameworkContext FrameworkContext { get; set; }

        public virtual bool HandlesUpdateProgress => false;

        public virtual bool HandlesDuration => false;

        public virtual TimeSpan DefaultWatchdogTimerIncrement { get; set; } = TimeSpan.FromMinutes(1);

        public virtual string DefaultLogFileName => string.Empty;

        public virtual string DefaultProgramName { get; set; } = string.Empty;

        public TimeSpan Duration { get; set; }

        public virtual bool InternetRequired => false;

        protected virtual IResultMetaData ResultMetaData
        {
            get => resultMetaData;
            set => resultMetaData = value;
        }

        protected ILocalizeContext Localize => FrameworkContext?.LocalizeContext;

        protected ITrace Trace => FrameworkContext?.Trace;

        public virtual string GetLocalizedString(string key) => key;

        public virtual string GetInvariantString(string key) => key;

        public virtual string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null) => string.Empty;

        public virtual Task GuiEventReceived(string data) => Task.CompletedTask;

        public virtual Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
        {
            return Task.FromResult<ITestResult>(new BoolTestResult(ResultMetaData));
        }

        public virtual Task<ITestResult> ExExecuteCommandLine(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
        {
            return ExExecute(duration, framework, instance, commandLineArgs);
        }

        public virtual bool ExPreInstall() => true;

        public virtual bool ExInstall() => true;

        public virtual bool ExPostInstall() => true;

        public virtual bool ExUninstall() => true;

        public virtual string ExSuspend() => string.Empty;

        public virtual void ExResume(string state)
        {
        }

        public virtual bool ExCancel() => true;

        public virtual bool ExAbort() => ExCancel();

        /// <summary>
        /// Runs the install steps in order; the first that fails stops the install. On success the
        /// context is marked installed.
        /// </summary>
        public virtual bool Install(IToolContext context)
        {
            FrameworkContext ??= context;
            var installed = ExPreInstall() && ExInstall() && ExPostInstall();
            if (installed)
            {
                (context as ToolContext)?.SetInstallationState(State.Installed);
            }

            return installed;
        }

        public virtual bool Uninstall(IToolContext context)
        {
            var uninstalled = ExUninstall();
            if (uninstalled)
            {
                (context as ToolContext)?.SetInstallationState(State.NoInstall);
            }

            return uninstalled;
        }

        protected void FireExceptionRaised(string message, string stackTrace = null)
        {
            FrameworkContext?.FireExceptionRaised(ToolName, message, stackTrace);
        }
    }
}
