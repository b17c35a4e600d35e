// Missing main piece of the partial class WelroLia.BatteryStatusTest (059_WelroLia holds only its
// LocalizedContent): constructor, Id, TestName and the localized-text lookup, in the shape of its
// sibling BatteryLogicTest (114) on the same base. The id comes from the host's tool guids by
// type name, as the registered tools do. The per-language texts of LocalizedContent are not in
// the repo, so their lookups find no text.
using System;
using System.Collections.Generic;
using System.Reflection;
using ToolFrameworkPackage;

namespace WelroLia
{
    public partial class BatteryStatusTest
    {
        private readonly Guid id;

        protected override BatteryMetaData.ToolName TestName { get; } = BatteryMetaData.ToolName.BatteryCheck;

        public BatteryStatusTest(List<IBattery> batteries, IToolGuids guids)
            : base(batteries)
        {
            id = guids.GetGuid(GetType().Name);
        }

        public override Guid Id => id;

        public override bool ExPreInstall() => BatteryList.Count > 0;

        private LocalizedContent localized;

        /// <summary>
        /// Reads in the test's language; without a context, in English.
        /// </summary>
        private LocalizedContent Localized
        {
            get
            {
                if (localized == null)
                {
                    localized = new LocalizedContent();
                    if (Localize != null)
                    {
                        localized.Localize = Localize;
                    }
                }

                return localized;
            }
        }

        /// <summary>
        /// The text of the LocalizedContent property named key (case ignored); the key itself when
        /// there is no such property, "" when its text is not in the table.
        /// </summary>
        public override string GetLocalizedString(string key) => Read(Localized, key);

        public override string GetInvariantString(string key) => Read(new LocalizedContent(), key);

        private static string Read(LocalizedContent texts, string key)
        {
            var p = typeof(LocalizedContent).GetProperty(key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (p == null)
            {
                return key;
            }

            try
            {
                return p.GetValue(texts)?.ToString() ?? string.Empty;
            }
            catch (TargetInvocationException)
            {
                return string.Empty;
            }
        }

        public partial class LocalizedContent
        {
            internal ILocalizeContext Localize { get; set; }
        }
    }
}
