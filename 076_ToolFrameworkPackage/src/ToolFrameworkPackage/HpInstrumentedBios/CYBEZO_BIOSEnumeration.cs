/*
 * Represents a BIOS setting limited to a fixed set of values; SetOption accepts exactly one
 * choice, which must be one of PossibleValues.
 */
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage.HpInstrumentedBios
{
    public class CYBEZO_BIOSEnumeration : CybeZoProperty
    {
        public string[] PossibleValues { get; } = Array.Empty<string>();

        public override void SetOption(IEnumerable<string> optionList)
        {
            // Assumption - There is a single option

            if (optionList.Count() != 1)
                throw new Exception(ary.auo.kv());

            var option = optionList.First();

            if (!PossibleValues.Contains(option))
                throw new Exception(ary.auo.kW());

            // Each allowed value keeps its place and gets the prefix ary.auo.arx() if chosen, else
            // ary.auo.ax(); for values A,B with option B, A gets ax(), B gets arx(), and they are
            // joined with ary.auo.Z().
            var data = string.Join(ary.auo.Z(), PossibleValues.Select(e => (e.Equals(option) ? ary.auo.arx() : ary.auo.ax()) + e));

            Update(data);
        }

        public CYBEZO_BIOSEnumeration(HP_BiosSetting setting) : base(setting)
        {
            PossibleValues = setting.GetPropertyValue<string[]>(ary.auo.kw()) ?? Array.Empty<string>();
            // Runs after the base constructor, so it replaces the Value read there.
            Value = setting.GetPropertyValue<string>(ary.auo.Bf())  ?? string.Empty;
        }
    }
}
