/*
 * Base for BIOS setting wrappers: the constructor copies the name, class, value and read-only flag
 * from an HP_BiosSetting, and subclasses validate input in SetOption before calling Update, which
 * writes through one shared setting interface.
 */
namespace ToolFrameworkPackage.HpInstrumentedBios
{
    using ToolFrameworkPackage.Wmi;

    public abstract class CybeZoProperty : ICybeZoProperty
    {
        /// <summary>
        /// Taken once for the type from the first interface returned, then shared by every instance
        /// for all writes.
        /// </summary>
        private static readonly CYBEZO_BIOSSettingInterface _interface = CYBEZO_BIOSSettingInterface.Get().FirstOrDefault()!;

        public string Name { get; } = string.Empty;
        public string Class { get; } = string.Empty;
        public string Value { get; protected set; } = string.Empty;
        public bool IsReadOnly { get; }

        private readonly HP_BiosSetting _biosSetting;

        public CybeZoProperty(HP_BiosSetting p)
        {
            _biosSetting = p;

            int tmpReadOnly = p.GetPropertyValue<int>(ary.auo.GX());
            IsReadOnly = tmpReadOnly != 0;

            Name = p.GetPropertyValue<string>(ary.auo.S()) ?? string.Empty;
            Class = p.GetSystemPropertyValue<string>(ary.auo.Gx()) ?? string.Empty;
            Value = p.GetPropertyValue<string>(ary.auo.Bg()) ?? string.Empty;
        }

        public abstract void SetOption(IEnumerable<string> option);

        protected void Update(string value)
        {
            // Read-only settings are skipped silently, without an exception.
            if (IsReadOnly) { return; }
            _interface.Set(Name, value);
        }
    }
}
