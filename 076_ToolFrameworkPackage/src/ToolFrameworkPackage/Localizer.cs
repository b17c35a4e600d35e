/*
 * Maps the current culture, or a caller's choice, to one entry of a fixed table of supported
 * languages, and serves display strings by matching a key against property names on a
 * LocalizedContent object. The Language getter resolves the culture once per process through
 * DetectDefaultLanguage and ResolveLanguage and then keeps that value on the instance. The setter
 * accepts only values found in the table and raises LanguageChanged when the value changes.
 * CountryCodeName and IsRTL read the chosen value back, and the Localized content gets this
 * instance as its ILocalizeContext.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ToolFrameworkPackage
{
    public partial class Localizer : LocalizerBase, ILocalizeContext
    {
        public partial class LocalizedContent
        {
            /// <summary>
            /// Nested string maps keyed by string; this part of the class only declares the field.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content;
            /// <summary>
            /// Context handed in by the outer Localizer, which passes itself.
            /// </summary>
            private ILocalizeContext Localize { get; set; }
        }

        /// <summary>
        /// Created lazily on first read of Invariant.
        /// </summary>
        private LocalizedContent invariant;
        public LocalizedContent Invariant
        {
            get
            {
                // Lazy creation without locking, so two threads reading it at the same moment
                // could each build an instance.
                if (invariant == null)
                {
                    invariant = new LocalizedContent();
                };
                return invariant;
            }
        }

        /// <summary>
        /// Created lazily on first read of Localized and bound to this Localizer through Localize.
        /// </summary>
        private LocalizedContent localized;
        public LocalizedContent Localized
        {
            get
            {
                if (localized == null)
                {
                    // Unlike Invariant, this instance receives the context, so its content can
                    // follow this Localizer's Language.
                    localized = new LocalizedContent(this.Localize);
                };
                return localized;
            }
        }

        /// <summary>
        /// Looks up a public property of the localized content whose name equals the key, ignoring
        /// case, and returns its value as text.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Reflection runs on the runtime type, so properties added in other parts of
            // LocalizedContent or in subclasses are found too.
            foreach (var property in this.Localized.GetType().GetProperties())
            {
                // Both sides are lowered with invariant rules, so a key "savebutton" would match a
                // property named "SaveButton".
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // A matching property whose value is null still yields the key, so callers
                    // always get a non-null string.
                    return property?.GetValue(this.Localized)?.ToString() ?? key;
                }
            }
            // Unknown keys come back unchanged, which leaves them visible rather than raising an
            // error.
            return key;
        }

        /// <summary>
        /// Same lookup as GetLocalizedString, run against the invariant content instead.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var property in this.Invariant.GetType().GetProperties())
            {
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return property?.GetValue(this.Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Each dictionary key is a lookup name, and the pair holds a code in Key and a language
        /// value in Value. Several keys point to one shared pair, so they all resolve to the same
        /// language. ResolveLanguage, the Language setter, FindLanguageCode and CountryCodeName all
        /// search this table, and ResolveLanguage expects an "en" key for its fallback.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            {
                ResourceStrings.jU(), new KeyValuePair<string, string>(ResourceStrings.jU(), ResourceStrings.js())
            },
            {
                ResourceStrings.ju(), new KeyValuePair<string, string>(ResourceStrings.ju(), ResourceStrings.jV())
            },
            {
                ResourceStrings.jv(), new KeyValuePair<string, string>(ResourceStrings.jv(), ResourceStrings.jW())
            },
            {
                ResourceStrings.jw(), new KeyValuePair<string, string>(ResourceStrings.jw(), ResourceStrings.jX())
            },
            {
                ResourceStrings.jx(), new KeyValuePair<string, string>(ResourceStrings.jx(), ResourceStrings.jY())
            },
            {
                ResourceStrings.jy(), new KeyValuePair<string, string>(ResourceStrings.jy(), ResourceStrings.jZ())
            },
            {
                ResourceStrings.jR(), new KeyValuePair<string, string>(ResourceStrings.jR(), ResourceStrings.dz())
            },
            {
                ResourceStrings.jz(), new KeyValuePair<string, string>(ResourceStrings.jz(), ResourceStrings.KA())
            },
            {
                ResourceStrings.Ka(), new KeyValuePair<string, string>(ResourceStrings.Ka(), ResourceStrings.KB())
            },
            {
                ResourceStrings.Kb(), new KeyValuePair<string, string>(ResourceStrings.Kb(), ResourceStrings.KC())
            },
            {
                ResourceStrings.Kc(), new KeyValuePair<string, string>(ResourceStrings.Kc(), ResourceStrings.KD())
            },
            {
                ResourceStrings.Kd(), new KeyValuePair<string, string>(ResourceStrings.Kd(), ResourceStrings.KE())
            },
            {
                ResourceStrings.Ke(), new KeyValuePair<string, string>(ResourceStrings.Ke(), ResourceStrings.KF())
            },
            {
                ResourceStrings.Kf(), new KeyValuePair<string, string>(ResourceStrings.Kf(), ResourceStrings.KG())
            },
            {
                ResourceStrings.Kg(), new KeyValuePair<string, string>(ResourceStrings.Kg(), ResourceStrings.jT())
            },
            {
                ResourceStrings.KH(), new KeyValuePair<string, string>(ResourceStrings.KH(), ResourceStrings.Kh())
            },
            {
                ResourceStrings.KI(), new KeyValuePair<string, string>(ResourceStrings.KI(), ResourceStrings.Ki())
            },
            {
                ResourceStrings.KJ(), new KeyValuePair<string, string>(ResourceStrings.KJ(), ResourceStrings.Kj())
            },
            {
                ResourceStrings.KK(), new KeyValuePair<string, string>(ResourceStrings.KK(), ResourceStrings.Kk())
            },
            {
                ResourceStrings.KL(), new KeyValuePair<string, string>(ResourceStrings.KL(), ResourceStrings.Kl())
            },
            {
                ResourceStrings.KM(), new KeyValuePair<string, string>(ResourceStrings.KM(), ResourceStrings.Km())
            },
            {
                ResourceStrings.KN(), new KeyValuePair<string, string>(ResourceStrings.KN(), ResourceStrings.Kn())
            },
            {
                ResourceStrings.KO(), new KeyValuePair<string, string>(ResourceStrings.KO(), ResourceStrings.Ko())
            },
            {
                ResourceStrings.KP(), new KeyValuePair<string, string>(ResourceStrings.KP(), ResourceStrings.Kp())
            },
            {
                ResourceStrings.KQ(), new KeyValuePair<string, string>(ResourceStrings.KQ(), ResourceStrings.Kq())
            },
            {
                ResourceStrings.KR(), new KeyValuePair<string, string>(ResourceStrings.KQ(), ResourceStrings.Kq())
            },
            {
                ResourceStrings.Kr(), new KeyValuePair<string, string>(ResourceStrings.KQ(), ResourceStrings.Kq())
            },
            {
                ResourceStrings.KS(), new KeyValuePair<string, string>(ResourceStrings.KS(), ResourceStrings.Ks())
            },
            {
                ResourceStrings.KT(), new KeyValuePair<string, string>(ResourceStrings.KT(), ResourceStrings.Kt())
            },
            {
                ResourceStrings.KU(), new KeyValuePair<string, string>(ResourceStrings.KU(), ResourceStrings.Ku())
            },
            {
                ResourceStrings.KV(), new KeyValuePair<string, string>(ResourceStrings.KV(), ResourceStrings.Kv())
            },
            {
                ResourceStrings.KW(), new KeyValuePair<string, string>(ResourceStrings.KW(), ResourceStrings.Kw())
            },
            {
                ResourceStrings.KX(), new KeyValuePair<string, string>(ResourceStrings.KX(), ResourceStrings.Kx())
            },
            {
                ResourceStrings.KY(), new KeyValuePair<string, string>(ResourceStrings.KY(), ResourceStrings.Ky())
            },
            {
                ResourceStrings.KZ(), new KeyValuePair<string, string>(ResourceStrings.KZ(), ResourceStrings.Kz())
            },
            {
                ResourceStrings.kA(), new KeyValuePair<string, string>(ResourceStrings.kA(), ResourceStrings.ka())
            },
            {
                ResourceStrings.kB(), new KeyValuePair<string, string>(ResourceStrings.kB(), ResourceStrings.kb())
            },
            {
                ResourceStrings.kC(), new KeyValuePair<string, string>(ResourceStrings.kC(), ResourceStrings.kc())
            },
            {
                ResourceStrings.kD(), new KeyValuePair<string, string>(ResourceStrings.kD(), ResourceStrings.kd())
            },
            {
                ResourceStrings.kE(), new KeyValuePair<string, string>(ResourceStrings.kE(), ResourceStrings.ke())
            },
            {
                ResourceStrings.kF(), new KeyValuePair<string, string>(ResourceStrings.kE(), ResourceStrings.ke())
            },
            {
                ResourceStrings.kf(), new KeyValuePair<string, string>(ResourceStrings.kE(), ResourceStrings.ke())
            },
            {
                ResourceStrings.kG(), new KeyValuePair<string, string>(ResourceStrings.kE(), ResourceStrings.ke())
            },
            {
                ResourceStrings.kg(), new KeyValuePair<string, string>(ResourceStrings.kE(), ResourceStrings.ke())
            },
            {
                ResourceStrings.kH(), new KeyValuePair<string, string>(ResourceStrings.kH(), ResourceStrings.kh())
            },
            {
                ResourceStrings.kI(), new KeyValuePair<string, string>(ResourceStrings.kH(), ResourceStrings.kh())
            },
            {
                ResourceStrings.ki(), new KeyValuePair<string, string>(ResourceStrings.kH(), ResourceStrings.kh())
            },
            {
                ResourceStrings.kJ(), new KeyValuePair<string, string>(ResourceStrings.kH(), ResourceStrings.kh())
            },
            {
                ResourceStrings.kj(), new KeyValuePair<string, string>(ResourceStrings.kj(), ResourceStrings.kK())
            }
        };

        /// <summary>
        /// Picks a language value in three stages: a long key that prefixes the culture's English
        /// name, then an exact match on the full culture name, then the two-letter code, and
        /// finally the "en" entry.
        /// </summary>
        private static string ResolveLanguage(string twoLetterISOLanguageName, string englishName, string currentCultureName)
        {
            // Fallback used when none of the later checks match. Only its Value is returned.
            var defaultLanguage = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

            foreach (var language in SupportedLanguages)
            {
                // Only keys of three or more characters take part here, so two-letter codes never
                // match by prefix. englishName arrives lowercased with hyphens, so the match is
                // case-sensitive against that form. A prefix match returns at once and takes
                // priority over the exact culture-name checks below.
                if (language.Key.Length >= 3 && englishName.StartsWith(language.Key))
                {
                    return language.Value.Value;
                }
            }

            // The full culture name, such as "pt-BR", is tried before the two-letter "pt", so a
            // regional entry wins over the general one.
            if (SupportedLanguages.ContainsKey(currentCultureName))
            {
                defaultLanguage = SupportedLanguages[currentCultureName];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterISOLanguageName))
            {
                defaultLanguage = SupportedLanguages[twoLetterISOLanguageName];
            }

            return defaultLanguage.Value;
        }

        /// <summary>
        /// Process-wide cache shared by every Localizer. After the first resolution, later culture
        /// changes are not seen.
        /// </summary>
        static string defaultLanguage;
        private static string DetectDefaultLanguage()
        {
            // A null or empty cache means nothing has been resolved yet, so the culture is read
            // only on this first call.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                string twoLetterISOLanguageName = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Turns for example "English (United States)" into "english-(united-states)", the
                // form the prefix test in ResolveLanguage compares against.
                string englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(@" ", @"-");
                string currentCultureName = CultureInfo.CurrentCulture.Name;
                defaultLanguage = ResolveLanguage(twoLetterISOLanguageName, englishName, currentCultureName);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a context's Language value to the Key of the first pair holding it.
        /// Returns "en" when nothing matches.
        /// </summary>
        private static string FindLanguageCode(ILocalizeContext localizeContext)
        {
            string language = "en";
            foreach (KeyValuePair<string, string> pair in SupportedLanguages.Values)
            {
                // Aliased entries share one pair, so whichever alias is met first gives the same
                // Key.
                if (pair.Value == localizeContext.Language)
                {
                    language = pair.Key;
                    break;
                }
            }
            return language;
        }

        /// <summary>
        /// Null until Language is first read or a valid value is set. IsRTL reads this field
        /// directly.
        /// </summary>
        private string language;
        /// <summary>
        /// May be null. Logging is skipped in that case.
        /// </summary>
        private ITrace Trace { get; }

        public Localizer(ITrace trace)
        {
            this.Trace = trace;
        }

        /// <summary>
        /// The Localized content receives this instance through this property.
        /// </summary>
        private ILocalizeContext Localize => this;

        public string Language
        {
            get
            {
                // Resolution runs once per instance, and the value then stays fixed unless the
                // setter replaces it.
                if (this.language == null)
                {
                    var currentCultureName = CultureInfo.CurrentCulture.Name;
                    this.language = DetectDefaultLanguage();
                    // Records the culture name next to the resolved value to help trace how the
                    // language was chosen.
                    this.Trace?.Info($@"currentCultureName = {currentCultureName} | localizationFile = {this.language}");
                }
                return this.language;
            }
            set
            {
                // The allowed values are the Value of every pair, not the dictionary keys. Any
                // other value, including null, is ignored without error or event.
                var supportedLanguages = Localizer.SupportedLanguages.Select(entry => entry.Value.Value);
                if (supportedLanguages.Contains(value))
                {
                    // CallerMemberName makes the event carry "Language" as the property name.
                    SetProperty(ref this.language, value);
                }
            }
        }

        /// <summary>
        /// True only when the stored value is exactly "he-IL" or "ar-SA". Because it reads the
        /// field, it returns false until Language has been read or set.
        /// </summary>
        public bool IsRTL => this.language == @"he-IL" || this.language == @"ar-SA";

        /// <summary>
        /// Sets the specified value as property and raises the event with the specified property name.
        /// </summary>
        /// <typeparam name="T">The type of the <paramref name="field"/> and <paramref name="value"/> specified.</typeparam>
        /// <param name="field">The field to be set.</param>
        /// <param name="value">The value to set the <paramref name="field"/> to.</param>
        /// <param name="propertyName">The name of the property that the <paramref name="field"/> represents.</param>
        /// <returns>True if the value was changed, false if the existing value matched <paramref name="value"/></returns>
        bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Setting the current value again returns false and raises no event.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            // The event fires after the field is updated, so handlers reading Language already see
            // the new value.
            LanguageChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }

        /// <summary>
        /// Raised by SetProperty. Only the Language setter uses it in this class.
        /// </summary>
        public event PropertyChangedEventHandler LanguageChanged;

        /// <summary>
        /// Converts the current Language into a specific culture name through the pair Key, for
        /// example a Key of "en" yields "en-US".
        /// </summary>
        public string CountryCodeName
        {
            get
            {
                // Returned when no pair matches or every culture lookup fails.
                var countryCodeName = @"en-US";
                // There is no break, so when several pairs match, the last one that produces a
                // culture sets the result.
                foreach (var language in Localizer.SupportedLanguages.Values)
                {
                    if (language.Value.Equals(this.Language))
                    {
                        try
                        {
                            // CreateSpecificCulture throws for codes it cannot resolve. The catch
                            // then keeps the previous result and moves on to the next pair.
                            countryCodeName = CultureInfo.CreateSpecificCulture(language.Key).Name;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                return countryCodeName;
            }
        }
    }
}
