/*
 * Wraps instances from the shared WmiBase query and sends commands to them. Every Run overload
 * ends by building a CynotroBDataCommand from a command set and running it against the wrapped
 * management object.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Management;
using ToolFrameworkPackage.AlneTo;
using static ResourceStrings;

namespace ToolFrameworkPackage.Wmi;

public class CynotroBIntM : WmiBase
{
    public bool Active => GetPropertyValue<bool>(BG());
    public string InstanceName => GetPropertyValue<string>(BI()) ?? string.Empty;

    public CynotroBDataOut Run(ICybeZoCommandSet cmd)
    {
        // Returns null rather than throwing when no management object is held.
        if (managementObject == null) return null;

        var cim = new CynotroBDataCommand(cmd);

        return cim.Run(managementObject);
    }

    public CynotroBDataOut Run(string method, int cmd, string cmdType, int size, int[] data)
    {
        var cmdSet = new CommandSet(method, cmd, cmdType, size, data, false);

        return Run(cmdSet);
    }

    public CynotroBDataOut Run(string json)
    {
        // A JSON body that deserializes to null, such as the literal null, returns null without
        // running anything.
        var c = JsonConvert.DeserializeObject<CommandSet>(json);
        if (c == null) return null;

        return Run(c);
    }

    public new static List<CynotroBIntM> Get()
        => Get<CynotroBIntM>(GK(), lw());
}
