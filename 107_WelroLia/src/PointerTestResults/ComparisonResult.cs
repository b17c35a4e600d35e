/*
 * Pairs an actual and an expected cursor region, reduces the pair to a mismatch count of 0 or 1,
 * and serializes each side to JSON for display.
 */
using Newtonsoft.Json;

namespace PointerTestResults;

internal partial class ResultCache
{
    public partial class ComparisonResult : IRecord
    {
        public CursorRegion Actual;

        public CursorRegion Expected;

        public int MismatchCount()
        {
            // A null Actual counts as a mismatch even when Expected is also null.
            if (Actual is null || !(Actual == Expected))
            {
                return 1;
            }

            return 0;
        }

        public string GetTitle()
        {
            return JsonConvert.SerializeObject(Actual);
        }

        public string GetName()
        {
            return JsonConvert.SerializeObject(Expected);
        }
    }
}
