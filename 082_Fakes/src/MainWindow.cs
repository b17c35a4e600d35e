/*
 * Window stub: UI commands do nothing and ExportLogs completes at once.
 */
using Interfaces;
using System.Threading.Tasks;

namespace Fakes
{
	public class MainWindow : IMainWindow
	{
		public Task ExportLogs() => Task.CompletedTask;
		public void FullScreen() { }

		public void RegisterFramework() { }

		public void RestoreDown() { }

		public void ShutDown() { }

		public void ShowUI() { }

		public void HideUI() { }

		public void IncreaseSize() { }

		public void DecreaseSize() { }

		public void ShutdownApplication() { }

		/// <summary>
		/// Runs the action synchronously on the caller's thread, so an exception escapes before any
		/// task is returned.
		/// </summary>
		public Task DispatchAsync(System.Action action)
		{
			action();
			return Task.CompletedTask;
		}
}
}
