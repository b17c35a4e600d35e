/*
 * Reads one BIOS option at construction and sets CopilotKeyExists when its value matches
 * ary.auo.ES() ignoring case; it stays false if the setting is absent.
 */
namespace ToolFrameworkPackage.wmi.cybezo.properties
{
    using ToolFrameworkPackage.HpInstrumentedBios;

    public class CopilotKey : InstrumentedBios, ICybeZoProperty
    {
        public bool CopilotKeyExists { get; set; }

        public CopilotKey() : base(ary.auo.kV())
        {
            if (IsValid)
            {
                CopilotKeyExists = Value.Equals(ary.auo.ES(), StringComparison.InvariantCultureIgnoreCase);
            }
        }
    }
}
