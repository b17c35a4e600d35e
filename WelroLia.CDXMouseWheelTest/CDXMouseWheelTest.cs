// Missing tool class of the mouse-wheel test (030, registered in 004 as AddWrapper<CDXMouseWheelTest>):
// a thin CDX tool whose view (MouseWheelTestView) runs the cursor, device and scroll phases and ends
// the run through FinishTest or CancelTest, as its sibling CDXPointerTest (079) does.
using System;
using System.Threading.Tasks;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using WelroLia.Views;

namespace WelroLia
{
    public class CDXMouseWheelTest : ThinCDXWrapper<MouseWheelTestView>
    {
        private readonly Guid id;

        private CDXMetaData2 _resultMetadata = new CDXMetaData2();

        private LocalizedContent localized;

        public CDXMouseWheelTest(IToolGuids guids, Task<IJSRuntime> jsRuntimeTask) : base(jsRuntimeTask)
        {
            id = guids.GetGuid(GetType().Name);
        }

        public override Guid Id => id;

        protected override IResultMetaData ResultMetaData => _resultMetadata;

        public LocalizedContent Localized => localized ??= new LocalizedContent(Localize);

        /// <summary>
        /// Waits until the view finishes or cancels the test.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
        {
            _resultMetadata = new CDXMetaData2();
            await PauseExecution();
            return new BoolTestResult(ResultMetaData);
        }

        /// <summary>
        /// The scroll phase is done: the run passes.
        /// </summary>
        public void FinishTest()
        {
            _resultMetadata.IsAcceptablePass = true;
            ContinueExecution();
        }

        public void CancelTest()
        {
            _resultMetadata.IsCancelled = true;
            ContinueExecution();
            FrameworkContext.Cancel();
        }

        /// <summary>
        /// The texts the view model shows. They live in the tool's encoded string table, whose data
        /// is not in the repo, so they stay empty.
        /// </summary>
        public class LocalizedContent
        {
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            private ILocalizeContext Localize { get; }

            public string CursorInstruction => string.Empty;

            public string SelectTouchpadOrMouse => string.Empty;

            public string InstructionScrollTouchpad => string.Empty;

            public string InstructionScrollMouseWheel => string.Empty;

            public string CenterBtnSelection => string.Empty;

            public string Instructions3 => string.Empty;
        }
    }
}
