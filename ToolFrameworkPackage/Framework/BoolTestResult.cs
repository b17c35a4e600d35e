// Missing ITestResult implementation: a pass/fail verdict with optional tool metadata.
using System;

namespace ToolFrameworkPackage
{
    public class BoolTestResult : ITestResult
    {
        private readonly bool? passed;

        public BoolTestResult(bool passed, string output = "", IResultMetaData metaData = null)
        {
            this.passed = passed;
            Output = output;
            MetaData = metaData;
            ExecutionState = StateOf();
        }

        /// <summary>
        /// The verdict comes from the metadata; without metadata the result fails.
        /// </summary>
        public BoolTestResult(IResultMetaData metaData)
        {
            MetaData = metaData;
            Output = string.Empty;
            ExecutionState = StateOf();
        }

        /// <summary>
        /// A result without verdict or metadata (it fails), replaced once the run has one.
        /// </summary>
        public BoolTestResult()
            : this((IResultMetaData)null)
        {
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public string LogData { get; set; } = string.Empty;

        public string Instance { get; set; } = string.Empty;

        public int Sequence { get; set; }

        public string ToolName { get; set; }

        public string ToolNameInvariant { get; set; }

        public Guid Id { get; set; }

        public string ToolVersion { get; set; }

        public string Output { get; set; }

        public bool ForceCancelToPass => MetaData?.ForceCancelToPass ?? false;

        private bool isCancelled;

        public bool IsCancelled
        {
            get => isCancelled || (MetaData?.IsCancelled ?? false);
            set => isCancelled = value;
        }

        public string PassID { get; set; }

        public string FailureId { get; set; }

        public string ErrorCode { get; set; }

        public string WarningCode { get; set; }

        public int PercentComplete => 100;

        public State ExecutionState { get; set; }

        public IResultMetaData MetaData { get; set; }

        public string FailureMessage { get; set; }

        /// <summary>
        /// A cancelled run passes only when cancel counts as a pass. Otherwise the given verdict
        /// decides, or, without one, the metadata's.
        /// </summary>
        public bool Evaluate()
        {
            if (IsCancelled)
            {
                return ForceCancelToPass;
            }

            if (passed.HasValue)
            {
                return passed.Value;
            }

            return MetaData?.IsAcceptablePass ?? false;
        }

        private State StateOf()
        {
            if (Evaluate())
            {
                return State.Passed;
            }

            return IsCancelled ? State.Cancelled : State.Failed;
        }

        public override string ToString() => $"{ToolName} {ExecutionState} {Output}";
    }
}
