/*
 * Wraps one BIOS option, exposing its state as Yes and writing it through ClearLog.
 */
namespace ToolFrameworkPackage.wmi.cybezo.properties
{
    using System;
    using System.Collections.Generic;
    using HpInstrumentedBios;

    public class ClearEventLog : InstrumentedBios, ICybeZoProperty
    {
        public bool Yes { get; set; }

        public void ClearLog()
        {
            List<string> list = new List<string>() { ary.auo.ES(), ary.auo.Er() };
            // If SetOption throws, Yes keeps its previous value.
            SetOption(list);
            Yes = true;
        }
        public ClearEventLog():base(ary.auo.LC())
        {
            if (IsValid)
            {
                // Left false when the setting was not found.
                Yes = Value.Equals(ary.auo.Lc(), StringComparison.InvariantCultureIgnoreCase);
            }
        }
    }
}
