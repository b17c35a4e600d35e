/*
 * Abstract base for Blazor tools that wrap the CDX client. It handles its own duration, declines
 * progress updates, reports the client assembly version as the tool version, and always succeeds
 * on pre-install and uninstall.
 */
namespace ToolFrameworkPackage
{
    using IXVEVO.Vision.Utils.CDXClientInterface.Api;
    using Microsoft.JSInterop;
    using System;
    using System.Threading.Tasks;

    public abstract class ThinCDXWrapper<T> : BlazorToolBase<T>, ICdxTool
    {
        public override bool HandlesDuration => true;

        public override bool HandlesUpdateProgress => false;

        public override string ToolVersion => typeof(CDXClient).Assembly.GetName().Version?.ToString() ?? "0.0.0.0";

        public override string ToolName => base.ToolName;

        public ThinCDXWrapper(Task<IJSRuntime> jsRuntimeTask) : base(jsRuntimeTask)
        {
        }

        public override bool ExPreInstall()
        {
            return true;
        }

        public override bool ExUninstall()
        {
            return true;
        }
    }
}
