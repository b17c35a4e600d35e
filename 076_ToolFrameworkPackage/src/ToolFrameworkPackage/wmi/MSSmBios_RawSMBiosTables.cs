/*
 * Exposes three single-byte version fields and the raw table bytes for each instance returned by
 * the shared WmiBase query.
 */
using System.Collections.Generic;
using System.Management;
using static ResourceStrings;

namespace ToolFrameworkPackage.Wmi;

public class MSSmBios_RawSMBiosTables : WmiBase
{
    public byte DmiRevision => GetPropertyValue<byte>(lY());
    public byte SmbiosMajorVersion => GetPropertyValue<byte>(ec());
    public byte SmbiosMinorVersion => GetPropertyValue<byte>(eD());
    /// <summary>
    /// An empty array replaces null, so callers can read the length or iterate directly.
    /// </summary>
    public byte[] SMBiosData => GetPropertyValue<byte[]>(ed()) ?? [];

    public static List<MSSmBios_RawSMBiosTables> Get()
        => Get<MSSmBios_RawSMBiosTables>(GK(), eC());
}
