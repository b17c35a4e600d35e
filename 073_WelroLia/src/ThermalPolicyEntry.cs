/*
 * Pairs a thermal mode with the command that selects it under one policy version. Name is computed
 * from ThermalMode, so it follows any later change to the mode.
 */
using WelroLia;
using ToolFrameworkPackage;
using ToolFrameworkPackage.AlneTo;

internal class ThermalPolicyEntry
{
    public int Version { get; set; }

    public ThermalProfileEnumerator ThermalMode { get; set; }

    public string Name => ThermalMode.ToString();

    public CommandSet Command { get; set; }

    public ThermalPolicyEntry(int version, ThermalProfileEnumerator thermalProfile, CommandSet cmd)
    {
        ThermalMode = thermalProfile;
        Version = version;
        Command = cmd;
    }
}
