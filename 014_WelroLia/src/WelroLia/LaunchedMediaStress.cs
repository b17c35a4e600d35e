/*
 * Offers at most one video controller as the tool's instance: the one with the most adapter RAM
 * among the controllers listed when the object is built.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Threading.Channels;

namespace WelroLia;

public class LaunchedMediaStress : ToolLauncherBase<BlazorMediaStressWrapper>

{
    /// <summary>
    /// Filled once, when the object is constructed.
    /// </summary>
    private readonly List<CIMV2.Win32_VideoController> DiscoveredVideoControllers = CIMV2.Win32_VideoControllers.GetInstances().ToList();

    public LaunchedMediaStress(IServiceProvider sp, Channel<string> c) : base(sp, c)
    {
    }

    private IEnumerable<CIMV2.Win32_VideoController> GetInstances()
    {
        // The sort is stable, so ties keep their listed order.
        CIMV2.Win32_VideoController? discreteVideoController = DiscoveredVideoControllers.OrderByDescending(vc2 => vc2.AdapterRAM).FirstOrDefault();
        if (discreteVideoController == null)
            return [];
        else
            return [discreteVideoController];
    }

    /// <summary>
    /// A null name becomes an empty string.
    /// </summary>
    public override List<string> Instances => GetInstances().Select(w => w.Name ?? "").ToList();

    public override Guid Id => new Guid("AA9A0577-46CB-4676-9FD2-A721E55272C0");
}
