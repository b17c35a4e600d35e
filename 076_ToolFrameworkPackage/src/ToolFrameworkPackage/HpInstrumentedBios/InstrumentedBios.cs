/*
 * Base for named BIOS options: the constructor finds the name in a settings list that is loaded
 * once and shared by all subclasses, and SetOption forwards to the match.
 */
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage.HpInstrumentedBios
{
    public abstract class InstrumentedBios
    {
        protected static List<ICybeZoProperty> Settings = HP_BiosSetting.Get();

        public bool IsValid => _property != null;

        protected ICybeZoProperty? _property;

        public string Name { get; protected set; }
        public string Value { get; protected set; }

        public virtual void SetOption(IEnumerable<string> options)
        {
            if (_property is null)
                return;

            _property.SetOption(options);
        }

        public InstrumentedBios(string name)
        {
            // The match is exact and case-sensitive; with no match, IsValid is false, Value falls
            // back to ary.auo.ax() and SetOption does nothing.
            _property = Settings.Where(e => e.Name.Equals(name)).FirstOrDefault();
            Name = name;
            Value = _property?.Value ?? ary.auo.ax();
        }
    }
}
