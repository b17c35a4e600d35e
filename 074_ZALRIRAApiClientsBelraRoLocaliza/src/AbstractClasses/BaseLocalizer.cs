/*
 * Abstract localizer base; subclasses supply the localized and invariant lookups, and the indexer
 * returns the localized lookup.
 */
using Interfaces;

namespace ZALRIRA.ApiClients.BelraRo.Localizations.AbstractClasses;

public abstract class BaseLocalizer : ILocalizer
{
    public abstract string GetLocalizedString(string key);
    public abstract string GetInvariantString(string key);
    
    public string this[string key] => GetLocalizedString(key);
}
