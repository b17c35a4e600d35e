/*
 * Identifies the fast CPU stress test by a fixed GUID and serves its four texts in two ways: in
 * the context's current language, or always in English. A requested key is matched against
 * LocalizedContent's property names.
 */
using System;

namespace WelroLia
{
    public partial class CPUStressComponentTestFast : CpuStressTestBase
    {
        public override Guid Id => Guid.Parse("BC48B07E-3DFF-4256-9FBC-8A4E74BD503C");

        private LocalizedContent invariant;

        public LocalizedContent Invariant
        {
            get
            {
                // Built once, on first read, over the English-only InvariantContext.
                if (invariant == null)
                    invariant = new LocalizedContent();
                return invariant;
            }
        }

        private LocalizedContent localized;

        public LocalizedContent Localized
        {
            get
            {
                // Created on the first read of Localized and then kept, so it stays bound to the
                // context object that Localize returned at that moment.
                if (localized == null)
                    localized = new LocalizedContent(Localize);
                return localized;
            }
        }

        /// <summary>
        /// The match ignores case, so "toolname" finds ToolName. An unknown key, or a property that
        /// yields null, returns the key itself. If the context reports a Language with no table
        /// entry, the getter throws, and reflection surfaces this as TargetInvocationException.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            foreach (var prop in Localized.GetType().GetProperties())
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return prop?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Same matching as GetLocalizedString, but it reads the English-only instance, so
        /// "ToolName" gives "Fast CPU Stress Test".
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var prop in Invariant.GetType().GetProperties())
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return prop?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }
    }
}
