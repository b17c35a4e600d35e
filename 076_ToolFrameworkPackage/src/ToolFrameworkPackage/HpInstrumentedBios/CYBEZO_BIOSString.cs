/*
 * Represents a free-text BIOS setting; SetOption accepts one string whose length lies within the
 * bounds read from the setting, then passes it to Update.
 */
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage.HpInstrumentedBios
{
    public class CYBEZO_BIOSString : CybeZoProperty
    {
        public uint MinLength { get; }
        public uint MaxLength { get; }

        public override void SetOption(IEnumerable<string> optionList)
        {
            // Assumption - There is a single option

            if (optionList.Count() != 1)
                throw new Exception(ary.auo.kv());

            var option = optionList.First();

            // Both bounds are inclusive: with MinLength 1 and MaxLength 3, an empty string throws
            // and abc passes.
            if ((option.Length < MinLength) ||
                (option.Length > MaxLength))
                throw new Exception(ary.auo.La());

            Update(option);
        }

        public CYBEZO_BIOSString(HP_BiosSetting setting) : base(setting)
        {
            MinLength = setting.GetPropertyValue<uint>(ary.auo.LB());
            MaxLength = setting.GetPropertyValue<uint>(ary.auo.Lb());
        }
    }
}
