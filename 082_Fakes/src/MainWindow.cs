using Interfaces;
using System.Threading.Tasks;

namespace Fakes
{
	/// <summary>
	/// Every member returns at once without touching any window.
	/// </summary>
	public class MainWindow : IMainWindow
	{
		public Task ExportLogs() => Task.CompletedTask;
		public void FullScreen() { }

		public void RegisterFramework() { }

		public void RestoreDown() { }

		public void ShutDown() { }
}
}
