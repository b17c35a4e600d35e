/*
 * Computes a pass ID from a caller-supplied GUID, the UpdateScripts application type and a
 * Major.Minor.PatchLevel version string read from the injected system information.
 */
using System;
using Interfaces;
using ToolFrameworkPackage;

namespace SureCheck
{
	public class PassId : IPassId
	{
		private readonly ISystemInfo systemInfo;

		public PassId(ISystemInfo systemInfo)
		{
			this.systemInfo = systemInfo;
		}

		private string GetDiagVersion()
		{
			var appVersion = systemInfo.ApplicationVersion;
			// A missing application version becomes an empty version string instead of an
			// exception.
			return appVersion is null ? string.Empty : $"{appVersion.Major}.{appVersion.Minor}.{appVersion.PatchLevel}";
		}

		public string GetPassId(Guid id)
		{
			var diagVersion = GetDiagVersion();
			return PassID.CalculatePassID(id, PassID.AppType.UpdateScripts, diagVersion);
		}
	}
}
