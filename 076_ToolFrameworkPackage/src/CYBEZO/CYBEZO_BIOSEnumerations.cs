namespace CYBEZO;

using System.Collections.Generic;
using System.Management;

public class CYBEZO_BIOSEnumerations
{
    // Retrieve the IntegratedVideo instances (ManagementObject)
    //   % Get-CimInstance -Namespace "root/cimv2"  CYBEZO_BIOSEnumeration | where {$_.Name -eq "Integrated Video"}
    //    Name                                    CurrentValue                            PossibleValues
    //    ----                                    ------------                            --------------
    //    Integrated Video                        Auto                                    {Auto, Disable, Force}
    //    Integrated Video                        Auto                                    {Auto, Disable, Force}
    //    Integrated Video                        Auto                                    {Auto, Disable, Force}
    //    Integrated Video                        Auto                                    {Auto, Disable, Force}
    public static IEnumerable<CYBEZO_BIOSEnumeration> GetIntegratedVideos()
    {
        // As an iterator, the query runs only when enumeration begins, and the searcher is
        // disposed only after the caller finishes or disposes the enumerator.
        using (var searcher = new ManagementObjectSearcher(
                   ResourceStrings.Gw(),
                   ResourceStrings.Jh()))
        {
            foreach (ManagementBaseObject one in searcher.Get())
            {
                // Every returned object is wrapped as it is; any filtering has to happen in the
                // query.
                yield return new CYBEZO_BIOSEnumeration(one);
            }
        }
    }
}
