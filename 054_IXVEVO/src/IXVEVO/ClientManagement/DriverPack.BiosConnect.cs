/*
 * Decides whether BIOS firmware can and should be updated, and flashes it. Initialize queries the
 * current and newest versions through a BiosSettingsManager and stores the outcome in the
 * updater's properties; FlashLatest then acts on an updater whose CanUpdate is true.
 * BiosInformation is a read-only copy of a BiosVersion's version, date text and raw line.
 */
using System;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace IXVEVO.ClientManagement
{
	public class BiosInformation : Interfaces.IBiosInformation
	{
		public string Ver { get; } = "";
		public string Date { get; } = "";

		private string Raw { get; } = "";

		public override string ToString()
		{
			return Raw;
		}

		public BiosInformation() { }

		internal BiosInformation(BiosSettings.BiosVersion biosSetting)
		{
			Ver = biosSetting.Ver;
			Date = biosSetting.DateAsString;
			Raw = biosSetting.ToString();
		}
	}
	public class BiosFirmwareUpdater : Interfaces.IBiosFirmwareUpdater, IInitialize<Interfaces.IBiosFirmwareUpdater>
	{

		private ITrace Trace { get; }
		private IPlatformInfo PlatformInfo { get; }

		public Interfaces.IBiosInformation CurrentBios { get; set; } = new BiosInformation();
		public Interfaces.IBiosInformation LatestBios { get; set; } = new BiosInformation();

		public string Reason { get; set; } = "";

		public bool NeedRestart { get; set; } = false;

		public BiosFirmwareUpdater(ITrace trace, IPlatformInfo platform)
		{
			Trace = trace;
			PlatformInfo = platform;
		}

		/// <summary>
		/// Every branch of Initialize writes all six state properties through here, so no value
		/// from an earlier run remains.
		/// </summary>
		private void Set(BiosInformation currentBios,
		 BiosInformation latestBios,
		 bool needsUpdate,
		 bool canUpdate,
		 string reason,
		 bool needReboot = false)
		{
			CurrentBios = currentBios;
			LatestBios = latestBios;
			NeedsUpdate = needsUpdate;
			CanUpdate = canUpdate;
			Reason = reason;
			NeedRestart = needReboot;
		}

		public bool NeedsUpdate { get; set; }
		public bool CanUpdate { get; set; }
		/// <summary>
		/// Acts on the updater passed in, not necessarily this one. If CanUpdate is false, the
		/// updater is returned untouched. A successful flash sets NeedRestart; a failure clears
		/// CanUpdate and stores the message in Reason instead of throwing.
		/// </summary>
		public Task<Interfaces.IBiosFirmwareUpdater> FlashLatest(Interfaces.IBiosFirmwareUpdater biosUpdater)
		{
			return Task.Run(() =>
			{


				using var powerShellInvoker = new BiosSettings.BiosSettingsManager(Trace);
				if (!biosUpdater.CanUpdate)
				{
					return biosUpdater;
				}

				try
				{
					powerShellInvoker.FlashBios();
					biosUpdater.NeedRestart = true;
				}
				catch (Exception err)
				{
					biosUpdater.CanUpdate = false;
					biosUpdater.Reason = err.Message;
				}
				return biosUpdater;
			});

		}

		/// <summary>
		/// A locked BIOS, an unsupported platform or any exception leaves both version infos empty,
		/// NeedsUpdate and CanUpdate false, and the cause in Reason.
		/// </summary>
		public Task<Interfaces.IBiosFirmwareUpdater> Initialize()
		{
			if (PlatformInfo.SupportsBiosFlash)
			{
				try
				{
					using (var powershellInvoker = new BiosSettings.BiosSettingsManager(Trace))
					{
						if (powershellInvoker.IsBiosLocked())
						{
							throw new Exception("BIOS has SecurePlatform on.");
						}

						var currentBIOSsetting = powershellInvoker.ReadSetting<BiosSettings.BiosVersion>(BiosSettings.BiosSettingsManager.BiosSettingName.CybeZoVersion);
						_ = powershellInvoker.TryGetLatestBiosVersion(out var latestBIOSsetting);
						// NeedsUpdate takes the result of a second TryGetLatestBiosVersion call,
						// which repeats the PowerShell queries. CanUpdate is set to true whenever
						// this point is reached.
						Set(new BiosInformation(currentBIOSsetting), new BiosInformation(latestBIOSsetting), powershellInvoker.TryGetLatestBiosVersion(out var _), true, "");
					}
				}
				catch (Exception err)
				{
					Set(new BiosInformation(), new BiosInformation(), false, false, $"{err.Message}");
				}
			}
			else
			{
				Set(new BiosInformation(), new BiosInformation(), false, false, "Platform is not supported.");
			}
			return Task.FromResult((Interfaces.IBiosFirmwareUpdater)this);
		}
	}
}
