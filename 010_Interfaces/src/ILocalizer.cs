/*
 * Looks up localized or invariant strings by key.
 */
namespace Interfaces
{
    public interface ILocalizer
    {
        string GetLocalizedString(string key);
        string GetInvariantString(string key);
        /// <summary>
        /// Indexing by key returns GetLocalizedString(key) unless an implementer overrides it.
        /// </summary>
        string this[string key]
        {
            get
            {
                return GetLocalizedString(key);
            }
        }
    }
}
