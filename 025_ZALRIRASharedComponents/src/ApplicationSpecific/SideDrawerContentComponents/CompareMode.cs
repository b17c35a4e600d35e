namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

/// <summary>
/// Vergleichsmodi für die Trennung der beiden Fachanwendungen.
/// </summary>
public enum CompareMode : int
{
    /// <summary>
    /// Standardvergleich nur zwischen den Commands der weiterentwickelten Anwendung.
    /// </summary>
    Standard = 0,
    /// <summary>
    /// Vergleich mit der neuesten Version von originale Anwendung.
    /// </summary>
    Original = 1
}
