// The rest of 076 Localizer.LocalizedContent (partial): its constructors. The localized view
// reads the language from the given context, the invariant view always English. The label table
// of this localizer is not in the repository, so it starts empty.
using System.Collections.Generic;

namespace ToolFrameworkPackage
{
    public partial class Localizer
    {
        public partial class LocalizedContent
        {
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
                content = new Dictionary<string, Dictionary<string, string>>();
            }

            public LocalizedContent()
                : this(new InvariantContext())
            {
            }

            private class InvariantContext : ILocalizeContext
            {
                public string Language { get; set; } = "English";

                public bool IsRTL => false;

                public event System.ComponentModel.PropertyChangedEventHandler LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }
    }
}
