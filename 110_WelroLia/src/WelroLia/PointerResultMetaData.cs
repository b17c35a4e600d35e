/*
 * Reports a mouse pointer tool run: Passed sets ToolError, which with IsCancelled picks a result
 * code that is exposed as hex text for the d20 attribute and as a status string; Reset clears both
 * flags between runs.
 */
using System;
using ToolFrameworkPackage;

namespace WelroLia;

public class PointerResultMetaData : ResultMetaData
{
    public enum ToolName
    {
        MousePointer = 1024
    }

    private ToolName TestName { get; } = ToolName.MousePointer;

    public new bool Passed { get; set; }

    // Return the appropriate test result for this test
    protected virtual ETestResult Result =>
        IsCancelled ? ETestResult.testCanceled :
        ToolError == 0 ? ETestResult.testPassed : ETestResult.testFailed;

    public override string ToString()
    {
        var status = ToolError == 0 ? "PASSED" : "FAILED";
        // Cancellation overrides pass or fail here, as it does in Result.
        if (IsCancelled) status = "CANCELLED";
        return $"Mouse Pointer Test: {status}";
    }

    [Ceement("d20")]
    public string MousePointerCeementResult
    {
        get
        {
            // The sum is formatted as at least four uppercase hex digits; 1024 alone gives 0400,
            // so the result code adds to it.
            return TestName is ToolName.MousePointer ?
                (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("X4") :
                "";
        }
    }

    public override bool IsCancelled { get; set; }

    public override bool ForceCancelToPass
    {
        get => base.ForceCancelToPass;
        set => base.ForceCancelToPass = value;
    }

    /// <summary>
    /// ToolError is derived only from Passed.
    /// </summary>
    public override int ToolError => Passed ? 0 : 1;

    public void Reset()
    {
        Passed = false;
        IsCancelled = false;
    }
}
