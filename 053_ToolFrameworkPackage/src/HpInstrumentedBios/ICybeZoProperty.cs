/*
 * Contract for a named string property whose options can be set.
 */
using System.Collections.Generic;

namespace ToolFrameworkPackage.HpInstrumentedBios;

public interface ICybeZoProperty
{
    string Name { get; }
    string Value { get; }

    public void SetOption(IEnumerable<string> option);
}
