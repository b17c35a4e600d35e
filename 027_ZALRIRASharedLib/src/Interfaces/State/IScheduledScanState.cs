using System.ComponentModel;
using ZALRIRA.SharedLib.General;
using ZALRIRA.SharedLib.Models.ScheduledScanModels;

namespace ZALRIRA.SharedLib.Interfaces.State
{
	public interface IScheduledScanState : IObservableState, INotifyPropertyChanged, INotifyPropertyChanging
	{
		/// <summary>
		/// This list is get-only; it is replaced only by RefreshScheduledScansAsync, and Refreshing
		/// is true while that runs.
		/// </summary>
		List<ScheduledScanItem> ScheduledScans { get; }
		bool Refreshing { get; }
		/// <summary>
		/// Recalls the registered jobs into a single list and notifies any subscribers of <see cref="ScheduledScans"/> of a subsequent update to the collection
		/// </summary>
		Task RefreshScheduledScansAsync();
		/// <summary>
		/// Takes modifications to an existing Scheduled Scan Item and re-registers it before refreshing the data-displayed here
		/// </summary>
		/// <param name="updatedScan">The <see cref="ScheduledScanItem"/> to update</param>
		/// <returns>A Task</returns>
		Task<ResultModel<ScheduledScanItem>> UpdateScanScheduleAsync(ScheduledScanItem updatedScan);
		/// <summary>
		/// The active scan is the item that ToggleEnabled also sets before toggling it.
		/// </summary>
		void SetActiveScanItem(ScheduledScanItem scan);
		/// <summary>
		/// Sets the currently active scheduled scan item and then performs a complete enable/disable toggle
		/// </summary>
		void ToggleEnabled(ScheduledScanItem scan);
	}
}
