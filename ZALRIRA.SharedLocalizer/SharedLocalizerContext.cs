using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Interfaces;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedLocalizer
{
    /// <summary>
    /// Texts shared by the ZALRIRA skins and components. The language is the one of the injected
    /// ILocalizeContext, read on every access, so switching the language changes what Localized
    /// returns without rebuilding anything. The texts come from the localizations the program
    /// already has: the injected context itself when it is a localizer, and the SystemLocalizer
    /// tables. A text that none of them holds comes back empty.
    /// </summary>
    public partial class SharedLocalizerContext : ILocalizer
    {
        private readonly ILocalizeContext Localize;

        public SharedLocalizerContext(ILocalizeContext localizer)
        {
            Localize = localizer;
        }

        /// <summary>
        /// Same table as the SystemLocalizer: culture code to (code, language name); the language
        /// name is what ILocalizeContext.Language holds.
        /// </summary>
        public static Dictionary<string, KeyValuePair<string, string>> SupportedLanguages => SystemLocalizer.SupportedLanguages;

        /// <summary>
        /// Language name used when no language was chosen yet: the entry of the "en" code.
        /// </summary>
        public static string FallbackLanguage => SupportedLanguages["en"].Value;

        private LocalizedContent invariant;

        /// <summary>
        /// Always reads the fallback language, whatever the injected context says.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                if (invariant == null)
                {
                    invariant = new LocalizedContent();
                }
                return invariant;
            }
        }

        /// <summary>
        /// Another name for Invariant, as the callers use it.
        /// </summary>
        public LocalizedContent English => Invariant;

        private LocalizedContent localized;

        public LocalizedContent Localized
        {
            get
            {
                if (localized == null)
                {
                    localized = new LocalizedContent(Localize);
                }
                return localized;
            }
        }

        /// <summary>
        /// Matches the key against the property names of LocalizedContent without regard to case;
        /// an unknown key comes back unchanged.
        /// </summary>
        public string GetLocalizedString(string key)
        {
            return Lookup(Localized, key);
        }

        public string GetInvariantString(string key)
        {
            return Lookup(Invariant, key);
        }

        public string this[string key] => GetLocalizedString(key);

        private static string Lookup(LocalizedContent content, string key)
        {
            foreach (PropertyInfo property in typeof(LocalizedContent).GetProperties())
            {
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return property.GetValue(content)?.ToString() ?? key;
                }
            }
            return key;
        }

        public partial class LocalizedContent
        {
            private ILocalizeContext Localize { get; set; }

            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Bound to the fallback language for good.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new InvariantContext();
            }

            /// <summary>
            /// Asks the program's localizations for the text named key in the current language:
            /// first the context itself when it is a localizer (it returns the key when it has no
            /// such text), then the SystemLocalizer tables when they hold that language and
            /// text. Empty when none has it.
            /// </summary>
            private string Get(string key)
            {
                if (Localize is LocalizerBase localizer && Localize is not InvariantContext)
                {
                    var text = localizer.GetLocalizedString(key);
                    if (text != key)
                    {
                        return text;
                    }
                }

                var language = Localize?.Language;
                if (language != null && SupportedLanguages.Values.Any(pair => pair.Value == language))
                {
                    var property = typeof(SystemLocalizer.LocalizedContent).GetProperty(key);
                    if (property != null)
                    {
                        return property.GetValue(new SystemLocalizer.LocalizedContent(Localize))?.ToString() ?? string.Empty;
                    }
                }

                return string.Empty;
            }

            private class InvariantContext : ILocalizeContext
            {
                public bool IsRTL => false;

                public string Language { get => FallbackLanguage; set { } }

                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }
    }
}
