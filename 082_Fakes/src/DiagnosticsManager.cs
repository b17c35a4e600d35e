/*
 * Diagnostics manager stub: Initialize completes at once and hands back this same instance.
 */
using System.Threading.Tasks;

using ToolFrameworkPackage;
using Interfaces;

namespace Fakes
{
	public class DiagnosticsManager : IInitialize<DiagnosticsManager>
	{
		public Task<DiagnosticsManager?> Initialize()
		{
			return Task.FromResult<DiagnosticsManager?>(this);
		}
}
}
