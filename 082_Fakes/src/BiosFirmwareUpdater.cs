/*
 * Fakes a BIOS updater that reports an update as possible and needed, with a restart. Its async
 * calls finish at once and return this same instance.
 */
using System.Threading.Tasks;

using ToolFrameworkPackage;

using Interfaces;

namespace Fakes
{
	public class BiosFirmwareUpdater : IBiosFirmwareUpdater
	{
		public bool CanUpdate { get; set; } = true;

		/// <summary>
		/// Current and latest each get a separate BiosInformation, and both report the same
		/// version.
		/// </summary>
		public IBiosInformation? CurrentBios { get; set; } = new BiosInformation();

		public IBiosInformation? LatestBios { get; set; } = new BiosInformation();

		public bool NeedRestart { get; set; } = true;

		public bool NeedsUpdate { get; set; } = true;

		public string Reason { get; set; } = string.Empty;

		/// <summary>
		/// Ignores the argument; nothing is flashed.
		/// </summary>
		public Task<IBiosFirmwareUpdater?> FlashLatest(IBiosFirmwareUpdater biosUpdater)
		{
			return Task.FromResult<IBiosFirmwareUpdater?>(this);
		}

		public Task<IBiosFirmwareUpdater?> Initialize()
		{
			return Task.FromResult<IBiosFirmwareUpdater?>(this);
		}
}
}
