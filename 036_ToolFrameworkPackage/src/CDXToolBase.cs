/*
 * Wraps an ICDXUtilities source for a Blazor tool. Execute awaits the source's TaskResponse,
 * summarizes it into CDXMetaData and stores it, and the base class reads that result through
 * ResultMetaData. Pre-install and uninstall always report success, and the default command line is
 * empty.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using ToolFrameworkPackage;
using Microsoft.JSInterop;

namespace ToolFrameworkPackage
{
    public abstract class CDXToolBase<T,DiagnosticResponse> : BlazorToolBase<T> where T : class where DiagnosticResponse : TaskResponse
    {

        private readonly ICDXUtilities cDXUtilities;
        private readonly SemaphoreSlim semaphore = new SemaphoreSlim(1);
        /// <summary>
        /// Reads the field, so it holds the last non-null Execute result and starts as an empty
        /// instance.
        /// </summary>
        protected override IResultMetaData ResultMetaData => CDXMetaData;

        private CDXMetaData<DiagnosticResponse> CDXMetaData=new();
        public CDXToolBase(Task<IJSRuntime> jsRuntimeTask, ICDXUtilities cDXUtilities) : base(jsRuntimeTask)
        {
            this.cDXUtilities = cDXUtilities;
        }

        public async Task<CDXMetaData<DiagnosticResponse>> Execute()
        {
            TaskResponse response = await cDXUtilities.Execute();
            // A null response returns a fresh empty object, and the stored CDXMetaData keeps its
            // earlier value.
            if (response == null) { return new CDXMetaData<DiagnosticResponse>(); }
            CDXMetaData = new CDXMetaData<DiagnosticResponse>() { CollectedDiagnosticData = CDXSummarizer<DiagnosticResponse>.CreateCDX((TaskResponse)response).CollectedDiagnosticData };
            return CDXMetaData;
        }

        public override bool ExPreInstall()
        {

            return true;

        }

        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            return string.Empty;
        }

        public override bool ExUninstall()
        {
            //No uninstall needed
            return true;
        }

    }
}
