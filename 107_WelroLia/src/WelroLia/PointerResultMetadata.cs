/*
 * Reports a mouse-pointer test result built from a raw JSON string. An empty RawData marks the
 * test cancelled. Otherwise a lazily created ResultCache parses the string, and its mismatch count
 * becomes ToolError, where 0 means passed. The status feeds an encoded result code, and the status
 * together with the parsed regions feeds a formatted text.
 */
using System;
using PointerTestResults;
using Resources;
using ToolFrameworkPackage;

namespace WelroLia;

public class PointerResultMetaData : ResultMetaData
{
    public enum ToolName
    {
        MousePointer = 1024
    }

    private ResultCache guiData;

    private ToolName TestName => ToolName.MousePointer;

    protected virtual ETestResult Result
    {
        get
        {
            if (IsCancelled)
            {
                return ETestResult.Cancelled;
            }

            if (ToolError == 0)
            {
                return ETestResult.Passed;
            }

            return ETestResult.Failed;
        }
    }

    [Ceement("d20")]
    public string MousePointerCeementResult
    {
        get
        {
            if (TestName != ToolName.MousePointer)
            {
                return StringTable.GetString2();
            }

            // The code is the tool id (1024) plus the outcome's enum value, so one number carries
            // both the tool and the result.
            return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString(StringTable.GetString96());
        }
    }

    public string RawData { get; set; }

    private ResultCache GuiData
    {
        get
        {
            // The cache is built on first access with the RawData current at that moment. Later
            // changes to RawData don't reach it.
            if (guiData == null)
            {
                guiData = new ResultCache
                {
                    RawData = RawData
                };
            }

            return guiData;
        }
    }

    public override bool IsCancelled
    {
        get { return string.IsNullOrEmpty(RawData); }
        // The setter ignores its value, so cancellation follows RawData alone.
        set { }
    }

    /// <summary>
    /// Returns the value the caller set, so a cancelled test passes only when asked to.
    /// </summary>
    public override bool ForceCancelToPass
    {
        get { return base.ForceCancelToPass; }
        set { base.ForceCancelToPass = value; }
    }

    /// <summary>
    /// Every read goes through the cache, so RawData is parsed at most once per instance.
    /// </summary>
    public override int ToolError => GuiData.ComputeResult();

    public override string ToString()
    {
        var resultText = ToolError == 0 ? StringTable.GetString93() : StringTable.GetString92();
        if (IsCancelled)
        {
            // Cancellation overrides the pass or fail text chosen above.
            resultText = StringTable.GetString94();
        }

        // ToolError was already read above, so the cache is parsed and these calls return real
        // JSON rather than the fallback string.
        var actual = GuiData.SerializeActual();
        var expected = GuiData.SerializeExpected();
        return string.Format(StringTable.GetString95(), resultText, actual, expected);
    }
}
