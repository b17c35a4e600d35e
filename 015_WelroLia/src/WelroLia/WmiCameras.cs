/*
 * Queries WMI for all Plug and Play entities whose PNPClass is Camera and returns their instances
 * as they are read.
 */
using System.Collections.Generic;

using ToolFrameworkPackage;

namespace WelroLia;

public class WmiCameras
{
    public static IEnumerable<Win32_PnPEntity_Instance> GetCameras() => Win32_PnPEntity.GetInstances( "SELECT * FROM Win32_PnPEntity WHERE (PNPClass = 'Camera')" );
}
