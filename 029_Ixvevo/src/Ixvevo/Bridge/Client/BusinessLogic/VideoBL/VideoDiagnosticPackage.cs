/*
 * Groups video diagnostics under the video module and runs them one at a time, awaiting each
 * before the next and collecting results in run order. RunDiagnostics runs a list supplied by the
 * caller, while RunAllVideoDiagnostics runs a fixed sequence: the memory test, then the GPU stress
 * test. StatusFromPrefix turns the first character of a test string into a status.
 */
using System.Collections.Generic;
using App.Strings;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Interfaces;
using IXVEVO.Vision.Models.CDX;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    public class VideoDiagnosticPackage : BaseDiagnosticPackage
    {
        public VideoDiagnosticPackage()
        {
            Name = Resources.StringTable.GetText81();
            Module = DiagnosticModule.Video;
        }

        /// <summary>
        /// Runs a list of video diagnostics and returns their results.
        /// </summary>
        /// <param name="diagnostics">The list of video diagnostics to run.</param>
        /// <returns>A list of diagnostic results.</returns>
        public async Task<IList<BaseDiagnosticResult>> RunDiagnostics(IList<IVideoDiagnostic> diagnostics)
        {
            var results = new List<BaseDiagnosticResult>();

            // Each diagnostic is awaited before the next starts, so runs never overlap; an empty
            // list returns an empty result list.
            foreach (var diagnostic in diagnostics)
            {
                results.Add(await diagnostic.RunDiagnosticAsync());
            }

            return results;
        }

        public static CDXDataContract serviceResponse = new CDXDataContract();

        /// <summary>
        /// Runs all available video diagnostics.
        /// </summary>
        /// <returns>A list of diagnostic results.</returns>
        public async Task<IList<BaseDiagnosticResult>> RunAllVideoDiagnostics()
        {
            IList<BaseDiagnosticResult> baseDiagnosticResults = new List<BaseDiagnosticResult>();
            // Each test gets its own single-item list and loop, so the memory test finishes before
            // the GPU stress test starts.
            IList<IVideoDiagnostic> diag = new List<IVideoDiagnostic> { new VideoMemoryTestDiagnostic() };

            foreach (IVideoDiagnostic temp in diag)
            {
                baseDiagnosticResults.Add(await temp.RunDiagnosticAsync());
            }
            // Reusing diag replaces the memory test, so the second loop runs only the GPU stress
            // test.
            diag = new List<IVideoDiagnostic> { new GPUStressTestDiagnostic() };

            foreach (IVideoDiagnostic temp in diag)
            {
                baseDiagnosticResults.Add(await temp.RunDiagnosticAsync());
            }

            return baseDiagnosticResults;     
        }

        internal static VideoStatusId StatusFromPrefix(string test)
        {
            var testStatus = VideoStatusId.Undefined;
            // An empty string makes Substring throw ArgumentOutOfRangeException; only the first
            // character matters, so "2abc" gives IssueDetected.
            var substring = test.Substring(0, 1);

            switch (substring)
            {
                case "0":
                    testStatus = VideoStatusId.NoIssuesDetected;
                    break;
                // Prefixes "1" and "2" both map to IssueDetected; any prefix not listed, such as
                // "9", leaves Undefined.
                case "2":
                    testStatus = VideoStatusId.IssueDetected;
                    break;
                case "1":
                    testStatus = VideoStatusId.IssueDetected;
                    break;
                case "3":
                    testStatus = VideoStatusId.FixNotRun;
                    break;
            }

            return testStatus;
        }
    }
}
