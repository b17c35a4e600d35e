/*
 * Builds the input object for a WMI method call. Each instance creates its own ManagementClass on
 * a scope and path shared by all instances. It then sets a flag, a four-byte signature, the
 * command, its type, the size and an optional payload. Dispose releases that class.
 */
using System;
using System.Management;
using static ResourceStrings;

namespace ToolFrameworkPackage.Wmi;

public class CynotroBDataIn : IDisposable
{
    private static readonly ManagementScope scope = new(gJ());

    private static readonly ManagementPath path = new(gj());

    public ManagementClass ManagementClass { get; } = new ManagementClass(scope, path, new ObjectGetOptions());

    public CynotroBDataIn(int cmd, int cmdType, int size, byte[] data)
    {
        ManagementClass[BG()] = true;
        ManagementClass[gH()] = new[] // Sign = SECU
        {
            Convert.ToByte('S'),
            Convert.ToByte('E'),
            Convert.ToByte('C'),
            Convert.ToByte('U')
        };
        ManagementClass[gh()] = cmd;
        ManagementClass[gI()] = cmdType;
        ManagementClass[fY()] = size;
        // A null payload leaves that property unset instead of assigning null.
        if (data != null)
        {
            ManagementClass[gi()] = data;
        }
    }

    public void Dispose()
    {
        ManagementClass.Dispose();
    }
}
