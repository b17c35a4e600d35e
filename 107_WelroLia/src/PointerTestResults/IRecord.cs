namespace PointerTestResults;

/// <summary>A single pointer test result record.</summary>
internal interface IRecord
{
    /// <summary>
    /// Number of mismatches between the actual and the expected counts.
    /// </summary>
    int MismatchCount();

    string GetTitle();

    string GetName();
}
