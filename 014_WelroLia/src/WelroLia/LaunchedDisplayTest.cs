/*
 * Launches the display test for a single video controller: the one reporting the most adapter RAM
 * among those found when the object is built. Process launching and result handling come from
 * ToolLauncherBase, which maps this launcher to DisplayTest. This class supplies only the instance
 * names and the Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Channels;
using CIMV2;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class LaunchedDisplayTest : ToolLauncherBase<DisplayTest>
    {
        private readonly Guid id;
        /// <summary>
        /// Queried once per object, at construction, so controllers that appear later are not seen.
        /// </summary>
        private readonly List<Win32_VideoController> DiscoveredVideoControllers =
            [.. Win32_VideoControllers.GetInstances()];

        public LaunchedDisplayTest(IServiceProvider sp, Channel<string> c) : base(sp, c)
        {
        }

        /// <summary>
        /// Only this constructor sets id; the two-argument constructor leaves it at Guid.Empty.
        /// </summary>
        public LaunchedDisplayTest(IServiceProvider sp, Channel<string> c, IToolGuids guids) : this(sp, c)
        {
            id = guids.GetGuid(GetType().Name);
        }

        private IEnumerable<Win32_VideoController> FilterOutControllers()
        {
            var bestController = DiscoveredVideoControllers
                .OrderByDescending(x => x.AdapterRAM)
                .FirstOrDefault();

            return bestController == null
                ? []
                : [bestController];
        }

        /// <summary>
        /// Yields zero or one name, and a controller with a null Name appears as an empty string.
        /// </summary>
        public override List<string> Instances => FilterOutControllers().Select(x => x.Name ?? string.Empty).ToList();

        public override Guid Id => id;
    }
}
