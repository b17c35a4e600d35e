namespace ZALRIRA.CommercialSkin.DisplayOption;

/// <summary>
/// Bulk selections of the component tests page; the member names are the option values of its
/// drop-down.
/// </summary>
public enum SelectSingleOption
{
    SelectAll,
    DeselectAll,
    SelectAllInteractive,
    SelectAllNonInteractive,
}
