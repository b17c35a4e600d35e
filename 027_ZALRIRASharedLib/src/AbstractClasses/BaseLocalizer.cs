/*
 * Base localizer where subclasses supply the localized and invariant lookups.
 */
namespace ZALRIRA.SharedLib.AbstractClasses;

using global::Interfaces;

public abstract class BaseLocalizer : ILocalizer
{
    public abstract string GetLocalizedString(string key);
    public abstract string GetInvariantString(string key);

    /// <summary>
    /// The indexer returns the localized string, not the invariant one.
    /// </summary>
    public string this[string key] => GetLocalizedString(key);
}
