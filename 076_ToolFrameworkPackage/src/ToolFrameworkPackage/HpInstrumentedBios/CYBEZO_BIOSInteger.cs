/*
 * Represents a numeric BIOS setting whose bounds are read from the setting; SetOption takes one
 * option, parses it and checks it against the inclusive range before calling Update.
 */
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage.HpInstrumentedBios
{
    public class CYBEZO_BIOSInteger : CybeZoProperty
    {
        public uint LowerBound { get; }
        public uint UpperBound { get; }

        public override void SetOption(IEnumerable<string> optionList)
        {
            // Assumption - There is a single option

            if (optionList.Count() != 1)
                throw new Exception(ary.auo.kv());

            var option = optionList.First();

            // Verify that the given option falls within the range

            if (!int.TryParse(option, out var tmpIntValue))
                throw new Exception(ary.auo.kX());

            // The int is compared with the uint bounds as long, so -1 is rejected when LowerBound
            // is 0; with bounds 0 to 10, 10 passes and 11 throws.
            if ((tmpIntValue < LowerBound) || (tmpIntValue > UpperBound))
                throw new Exception(ary.auo.kx());

            Update(option);
        }

        public CYBEZO_BIOSInteger(HP_BiosSetting setting) : base(setting)
        {
            LowerBound = setting.GetPropertyValue<uint>(ary.auo.kY());
            UpperBound = setting.GetPropertyValue<uint>(ary.auo.ky());
        }
    }
}
