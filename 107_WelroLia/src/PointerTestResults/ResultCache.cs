/*
 * Parses the stored JSON comparison once, caches its mismatch count, and exposes the actual and
 * expected regions as JSON. Only ComputeResult fills the parsed record. Until it has run,
 * SerializeActual and SerializeExpected return the fallback string.
 */
using Newtonsoft.Json;
using Resources;

namespace PointerTestResults;

internal partial class ResultCache
{
    /// <summary>
    /// Null until ComputeResult first runs. Later calls return this value without reparsing, so
    /// changing RawData afterwards has no effect.
    /// </summary>
    private int? computedResult;

    private IRecord guiData;
    public string RawData { get; set; }

    public string SerializeActual()
    {
        if (guiData == null)
        {
            return StringTable.GetString2();
        }

        return guiData.GetTitle();
    }

    public string SerializeExpected()
    {
        if (guiData == null)
        {
            return StringTable.GetString2();
        }

        return guiData.GetName();
    }

    public int ComputeResult()
    {
        if (computedResult.HasValue)
        {
            return computedResult.Value;
        }

        // Fallback used when RawData is empty, unparseable or the JSON literal null. It compares
        // an all-zero actual region with an expected Left and Right of 2, so MismatchCount yields
        // 1.
        var defaultResult = new ComparisonResult
        {
            Actual = new ComparisonResult.CursorRegion
            {
                Center = 0,
                Cursor = 0,
                Left = 0,
                Right = 0
            },
            Expected = new ComparisonResult.CursorRegion
            {
                Center = 0,
                Cursor = 0,
                Left = 2,
                Right = 2
            }
        };
        if (string.IsNullOrEmpty(RawData))
        {
            guiData = defaultResult;
        }
        else
        {
            try
            {
                guiData = JsonConvert.DeserializeObject<ComparisonResult>(RawData) ?? defaultResult;
            }
            catch
            {
                guiData = defaultResult;
            }
        }

        computedResult = guiData.MismatchCount();
        return computedResult.Value;
    }
}
