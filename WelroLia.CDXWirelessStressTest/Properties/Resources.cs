// The Resources of CDXWirelessStressTest (105) whose .resx did not come with the program: the
// installer command line FenvaDexRecoveryInstallerService passes, read from the assembly's
// resources as the designer class does (absent here, so installing fails).
namespace WelroLia.Properties;

internal class Resources
{
    private static global::System.Resources.ResourceManager resourceMan;

    internal static global::System.Resources.ResourceManager ResourceManager =>
        resourceMan ??= new global::System.Resources.ResourceManager("WelroLia.Properties.Resources", typeof(Resources).Assembly);

    internal static string FenvaDexInstallSlCmd => ResourceManager.GetString("FenvaDexInstallSlCmd");
}
