// Missing main piece of the partial class WelroLia.BatteryLogicTest (114_WelroLia holds only its
// LocalizedContent): constructor, Id, TestName, offering and the localized-text lookup. Worked out
// from its siblings on the same base (120 BatteryCheckCentennial, 031 BatteryCheck) and from 117
// PassId ("BatteryLogicTest", A088469F-B159-4D7E-B4F9-0F1ED77A95AF). The per-language texts of
// LocalizedContent are not in the repo, so their lookups find no text.
using System;
using System.Collections.Generic;
using System.Reflection;
using ToolFrameworkPackage;

namespace WelroLia
{
    public partial class BatteryLogicTest
    {
        protected override BatteryMetaData.ToolName TestName { get; } = BatteryMetaData.ToolName.BatteryCheck;

        public BatteryLogicTest(List<IBattery> batteries)
            : base(batteries)
        {
        }

        public override Guid Id => Guid.Parse("A088469F-B159-4D7E-B4F9-0F1ED77A95AF");

        /// <summary>
        /// Offered when a battery is present; the first call starts the support framework's
        /// install, which ExExecute waits for.
        /// </summary>
        public override bool ExPreInstall()
        {
            var batteryPresent = BatteryList.Count > 0;
            if (batteryPresent && hpFrameworkInstallerHandle == null)
            {
                try
                {
                    hpFrameworkInstallerHandle = HPSoftwareFramework.Instance;
                    hpFrameworkInstallerHandle.Install();
                }
                catch (Exception)
                {
                    Trace?.Warn("Failed to install the support framework");
                }
            }

            return batteryPresent;
        }

        private LocalizedContent localized;

        private LocalizedContent Localized => localized ??= new LocalizedContent(Localize);

        /// <summary>
        /// The text of the LocalizedContent property named key (case ignored); the key itself when
        /// there is no such property, "" when its text is not in the table.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            foreach (PropertyInfo p in typeof(LocalizedContent).GetProperties())
            {
                if (p.Name.Equals(key, StringComparison.InvariantCultureIgnoreCase))
                {
                    try
                    {
                        return p.GetValue(Localized)?.ToString() ?? string.Empty;
                    }
                    catch (TargetInvocationException)
                    {
                        return string.Empty;
                    }
                }
            }

            return key;
        }

        public override string GetInvariantString(string key)
        {
            var invariant = new LocalizedContent(null);
            var p = typeof(LocalizedContent).GetProperty(key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (p == null)
            {
                return key;
            }

            try
            {
                return p.GetValue(invariant)?.ToString() ?? string.Empty;
            }
            catch (TargetInvocationException)
            {
                return string.Empty;
            }
        }

        public partial class LocalizedContent
        {
            /// <summary>
            /// Language name -> text key -> text. The texts are not in the repo.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>();

            private ILocalizeContext Localize { get; }

            /// <summary>
            /// Without a context the texts are read in English.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize ?? new InvariantContext();
            }
        }
    }
}
