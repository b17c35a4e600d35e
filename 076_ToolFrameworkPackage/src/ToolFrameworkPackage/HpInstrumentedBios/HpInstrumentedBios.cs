/*
 * Reads single BIOS settings by key through InstrumentedBios. FastBoot and IntegratedVideo set
 * Enable by comparing Value case-insensitively with Fj(). PinProcessCycle supplies Le() as Value
 * when no setting property exists.
 */
namespace ToolFrameworkPackage.HpInstrumentedBios
{
    public class FastBoot : InstrumentedBios, ICybeZoProperty
    {
        public bool Enable { get; set; }

        public FastBoot() : base(ResourceStrings.LD()) 
        {
            // An invalid setting leaves Enable at false.
            if (this.IsValid)
            {
                this.Enable = this.Value.Equals(ResourceStrings.Fj(), StringComparison.InvariantCultureIgnoreCase);
            }
        }
    }

    public class IntegratedVideo : InstrumentedBios, ICybeZoProperty
    {
        public bool Enable { get; set; }

        public IntegratedVideo() : base(ResourceStrings.Ld()) 
        {
            if (this.IsValid)
            {
                this.Enable = this.Value.Equals(ResourceStrings.Fj(), StringComparison.InvariantCultureIgnoreCase);
            }
        }
    }

    public class PinProcessCycle : InstrumentedBios, ICybeZoProperty
    {
        public PinProcessCycle() : base(ResourceStrings.LE()) 
        { 
            if(_property == null)
            {
                Value = ResourceStrings.Le();
            }
        }
    }
}
