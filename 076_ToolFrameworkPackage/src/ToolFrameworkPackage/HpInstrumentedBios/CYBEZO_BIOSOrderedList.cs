/*
 * Represents a BIOS setting that orders a fixed set of items; SetOption accepts a complete
 * reordering and sends it in the caller's order.
 */
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage.HpInstrumentedBios
{
    public class CYBEZO_BIOSOrderedList : CybeZoProperty
    {
        public Dictionary<int, string> Elements { get; private set; } = new Dictionary<int, string>();

        public override void SetOption(IEnumerable<string> list)
        {
            if (list.Count() != Elements.Count())
                throw new Exception(ary.auo.kZ());

            foreach (var option in list)
            {
                if (!Elements.ContainsValue(option))
                    throw new Exception(ary.auo.kz() + option);
            }

            // For elements A,B and the list B,A, the value sent is B, then ary.auo.Z(), then A.
            var data = string.Join(ary.auo.Z(), list);
            Update(data);
        }

        public CYBEZO_BIOSOrderedList(HP_BiosSetting setting) : base(setting)
        {
            var s = setting.GetPropertyValue<string[]>(ary.auo.LA());
            // When the property is null, i < s?.Length is false, so Elements stays empty.
            for (var i = 0; i < s?.Length; i++)
                Elements.Add(i, s[i]);
        }
    }
}
