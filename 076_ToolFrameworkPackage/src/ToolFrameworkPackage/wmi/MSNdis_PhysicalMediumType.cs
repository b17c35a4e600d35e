/*
 * Pairs each instance name with an integer medium type for every instance the shared WmiBase query
 * returns; a null name becomes empty.
 */
using System.Collections.Generic;
using System.Management;
using static ResourceStrings;

namespace ToolFrameworkPackage.Wmi;

public class MSNdis_PhysicalMediumType : WmiBase
{
    public string InstanceName => GetPropertyValue<string>(BI()) ?? string.Empty;
    public int NdisPhysicalMediumType => GetPropertyValue<int>(lX());

    public static List<MSNdis_PhysicalMediumType> Get()
        => Get<MSNdis_PhysicalMediumType>(GK(), lx());
}
