/*
 * Wraps a dynamically typed driver update object as a read-only record and adds a version, a
 * hardware id and the driver version installed on this machine. The constructor copies the
 * update's plain members, then fills the derived values one by one. Each derived value falls back
 * to null on failure. CurrentVersion comes last because it looks up the hardware id that was found
 * just before it. That lookup queries WMI for signed drivers, and ToString lists every value as
 * one labelled line each.
 */
using System;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;

namespace WelroLia
{
	public class DriverInformation
	{
		/// <summary>
		/// Stays null when the update has no readable driver date.
		/// </summary>
		private readonly DateTime? driverVerDate;

		public string Title
		{
			get;
		}
		public string Description
		{
			get;
		}
		public string DriverModel
		{
			get;
		}
		public string DriverClass
		{
			get;
		}
		public string DriverManufacturer
		{
			get;
		}
		public int Type
		{
			get;
		}
		public string UninstallationNotes
		{
			get;
		}
		public string SupportUrl
		{
			get;
		}
		public bool IsPresent
		{
			get;
		}
		public bool IsDownloaded
		{
			get;
		}
		public bool IsInstalled
		{
			get;
		}
		public bool RebootRequired
		{
			get;
		}
		public dynamic Update
		{
			get;
		}
		public string CurrentVersion
		{
			get;
			set;
		}
		public string UpdateVersion
		{
			get;
		}
		/// <summary>
		/// Recomputed on each read; a version whose first two parts are not integers makes this
		/// getter throw.
		/// </summary>
		public string HexUpdateVersion
		{
			get => this.toHex(UpdateVersion);
		}
		public string DriverHardwareID
		{
			get;
		}
		public DateTime? DriverVerDate
		{
			get => this.driverVerDate;
		}
		public string UpdateID
		{
			get;
		}

		/// <summary>Initialises a new instance of the <see cref="DriverInformation"/> class.</summary>
		public DriverInformation(dynamic? update)
		{
			// These plain copies sit outside any try, so a member the update object lacks throws
			// out of the constructor.
			this.Title = update!.Title;
			this.Description = update!.Description;
			this.DriverModel = update!.DriverModel;
			this.DriverClass = update!.DriverClass;
			this.DriverManufacturer = update!.DriverManufacturer;
			this.Type = update!.Type;
			this.UninstallationNotes = update!.UninstallationNotes;
			this.SupportUrl = update!.SupportUrl;
			this.IsPresent = update!.IsPresent;
			this.IsDownloaded = update!.IsDownloaded;
			this.IsInstalled = update!.IsInstalled;
			this.RebootRequired = update!.RebootRequired;
			this.Update = update;
			this.UpdateVersion = getUpdateVersion(update);

			// Throws, and so gives null, when the update has no driver entry collection to
			// enumerate.
			try { this.DriverHardwareID = getHardwareId(update); }
			catch { this.DriverHardwareID = null; }

			// A null or non-date value fails the cast and is caught, leaving the date null.
			try { this.driverVerDate = (DateTime)update!.DriverVerDate; }
			catch { this.driverVerDate = null; }

			try { this.UpdateID = update!.UpdateIdentity?.UpdateID; }
			catch { this.UpdateID = null; }

			// Must follow the hardware id assignment; a null id returns null without querying WMI.
			try { this.CurrentVersion = getCurrentVersion(this.DriverHardwareID); }
			catch { this.CurrentVersion = null; }
		}

		/// <summary>Gets the update version.</summary>
		private static string getUpdateVersion(dynamic? update)
		{
			dynamic desc = update;
			try
			{
				// A missing member or a non-string version throws into the empty catch, which
				// falls through to the title.
				dynamic version = desc!.UpdateIdentity?.Version;

				if (!string.IsNullOrEmpty(version))
				{
					return version;
				}
			}
			catch { }

			Match match = Regex.Match((string)desc!.Title ?? string.Empty, @"[0-9]+\.[0-9]+\.[0-9]+\.[0-9]+");
			return match.Success ? match.Value : "0.0.0.0";
		}

		/// <summary>Gets the hardware id.</summary>
		private static string? getHardwareId(dynamic? update)
		{
			dynamic desc = update;

			// The first entry with a non-empty id wins; the update's own id is used only when no
			// entry has one.
			foreach (dynamic entry in desc!.WindowsDriverUpdateEntries)
			{
				dynamic id = entry.DriverHardwareID;

				if (!string.IsNullOrEmpty(id))
				{
					return id;
				}
			}

			return desc.DriverHardwareID;
		}

		/// <summary>Gets the driver version of the present device whose id contains the given hardware id.</summary>
		private static string? getCurrentVersion(string? hwid)
		{
			if (string.IsNullOrEmpty(hwid))
				return null;

			try
			{
				string normalised = hwid.ToUpperInvariant();

				using var searcher = new ManagementObjectSearcher(@"SELECT DeviceID, DriverVersion FROM Win32_PnPSignedDriver");

				foreach (ManagementBaseObject mo in searcher.Get())
				{
					var ids = mo["DeviceID"];
					if (ids == null)
						continue;

					// DeviceID may come back as a string array or a single value, so both are
					// handled as an array.
					var arr = ids as string[] ?? new[] { ids.ToString()! };

					// This is a case-insensitive substring match, so the first device whose id
					// contains the hardware id wins. Its driver version is returned.
					if (arr.Any(id => id.ToUpperInvariant().Contains(normalised)))
						return mo["DriverVersion"]?.ToString();
				}
			}
			catch
			{
			}

			return null;
		}

		private string toHex(string? version)
		{
			string[] parts = version?.Split('.') ?? Array.Empty<string>();
			// Fewer than two dot-separated parts, or a null version, gives the all-zero form.
			if (parts.Length < 2) return "0x00000000";

			int a = int.Parse(parts[0]);
			int b = int.Parse(parts[1]);

			return $"0x{a:x4}{b:x4}";
		}

		/// <summary>Returns a formatted string describing the driver record.</summary>
		public override string ToString()
		{
			var sb = new StringBuilder();

			sb.AppendLine($"Title: {this.Title}");
			sb.AppendLine($"Driver Description: {this.Description}");
			sb.AppendLine($"Driver ModelName: {this.DriverModel}");
			sb.AppendLine($"Driver Class: {this.DriverClass}");
			sb.AppendLine($"Manufacturer: {this.DriverManufacturer}");
			sb.AppendLine($"Driver Type: {Type}");
			sb.AppendLine($"Uninstall Notes: {this.UninstallationNotes}");
			sb.AppendLine($"Support URL: {this.SupportUrl}");
			sb.AppendLine($"IsPresent: {IsPresent}");
			sb.AppendLine($"IsDownloaded: {IsDownloaded}");
			sb.AppendLine($"IsInstalled: {IsInstalled}");
			sb.AppendLine($"RebootRequired: {RebootRequired}");
			sb.AppendLine($"Driver Bundle Version: {this.UpdateVersion}");
			sb.AppendLine($"Current Driver Version: {this.CurrentVersion}");
			sb.AppendLine($"Driver HardwareID: {this.DriverHardwareID}");
			// A null date prints as an empty value.
			sb.AppendLine($"Driver Date: {DriverVerDate?.ToString()}");
			sb.AppendLine($"UpdateID: {this.UpdateID}");

			return sb.ToString();
		}
	}
}
