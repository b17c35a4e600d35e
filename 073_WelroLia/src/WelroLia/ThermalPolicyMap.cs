/*
 * Pairs a version and thermal profile with a command set.
 */
using ToolFrameworkPackage.AlneTo;

namespace WelroLia;

internal class ThermalPolicyMap
{
    public int Version {
   get;

   set;
}
    public ThermalProfileEnumerator ThermalMode {
   get;

   set;
}
    public CommandSet Command {
   get;

   set;
}
    public ThermalPolicyMap(int version, ThermalProfileEnumerator UiThermalProfile, CommandSet cmd)
    {
        ThermalMode = UiThermalProfile;
        Version = version;
        Command = cmd;
    }

    /// <summary>
    /// Renaming a profile enum member changes this name.
    /// </summary>
    public string Name => ThermalMode.ToString();
}
