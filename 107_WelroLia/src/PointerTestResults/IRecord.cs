namespace PointerTestResults;

/// <summary>A single pointer test result record.</summary>
internal interface IRecord
{
    /// <summary>
    /// Numeric identifier used to tell stored results apart.
    /// </summary>
    int GetId();

    string GetTitle();

    string GetName();
}
