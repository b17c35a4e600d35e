using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace IXVEVO.OCF.StateData.Utils
{
    /// <summary>
    /// Translations of the state data texts, read from "Localization\&lt;lc&gt;-&lt;cc&gt;.xml" (else
    /// "&lt;lc&gt;.xml", else "en.xml") beside the assembly: &lt;string key="..."&gt;text&lt;/string&gt;.
    /// A key with no translation is returned as it is.
    /// </summary>
    internal sealed class Localization
    {
        private static readonly Localization instance = new Localization();
        private readonly Dictionary<string, string> translations = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static Localization Instance
        {
            get { return instance; }
        }

        public void Initialize(string languageCode, string countryCode)
        {
            translations.Clear();
            string folder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Localization");
            foreach (string name in new[] { languageCode + "-" + countryCode, languageCode, "en" })
            {
                string file = Path.Combine(folder, name + ".xml");
                if (!string.IsNullOrEmpty(name) && File.Exists(file))
                {
                    var document = new XmlDocument();
                    document.Load(file);
                    foreach (XmlElement item in document.GetElementsByTagName("string"))
                    {
                        translations[item.GetAttribute("key")] = item.InnerText;
                    }
                    return;
                }
            }
        }

        public string GetTranslationFromKey(string key)
        {
            string text;
            return translations.TryGetValue(key, out text) ? text : key;
        }
    }
}
