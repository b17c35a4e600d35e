/*
 * Keeps a list of three scheduled diagnostic scans in step with a monitors controller that is
 * built in the background. RefreshScheduledScansAsync gets that controller, rebuilds the list from
 * the controller's task getters and raises a change notice. UpdateScanScheduleAsync refreshes
 * first if the list or controller is missing. It then writes the edited task through the matching
 * controller setter and copies the edit onto the stored item. The shared Refreshing flag makes a
 * second caller wait for a running refresh rather than start its own.
 */
using Newtonsoft.Json;

using Interfaces;
using ToolFrameworkPackage;

using ZALRIRA.SharedLib.AbstractClasses;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.General;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ScheduledScanModels;

namespace ZALRIRA.SharedLib.State
{
  public class ScheduledScanState : BaseNotifyPropertyChanges, IScheduledScanState
  {
    public ScheduledScanState( BackgroundInit<IMonitorsController> monitorsControllerInit, ITrace trace )
    {
      _monitorsControllerInitTask = monitorsControllerInit;
      _trace = trace;
    }

    public List<ScheduledScanItem> ScheduledScans { get; private set; }

    public bool Refreshing { get { return _refreshing; } set { SetProperty( ref _refreshing, value ); } }

    public async Task RefreshScheduledScansAsync()
    {
      // A caller that arrives during a refresh polls every 20 ms until the flag clears, then
      // returns without rebuilding the list itself.
      if( Refreshing )
      {
        while( Refreshing )
          await Task.Delay( 20 );

        return;
      }

      Refreshing = true;

      try
      {
        // The controller is awaited only until it has been obtained once, and later calls reuse
        // it.
        if( _monitorsController == null )
          _monitorsController = await _monitorsControllerInitTask.Instance;

        lock( _scheduledScansLock )
        {
          ScheduledScans = new List<ScheduledScanItem>()
        {
          new ScheduledScanItem() { Name = RezStrings.RunPeriodicSmartDiagnostics, TaskData = _monitorsController.GetTaskSmartCheckTest() },
          new ScheduledScanItem() { Name = RezStrings.RunPeriodicBatteryDiagnostics, TaskData = _monitorsController.GetTaskBatteryStatusTest() },
          new ScheduledScanItem() { Name = RezStrings.RunPeriodicSystemDiagnostic, TaskData = _monitorsController.GetTaskFastSystemTests() },
        };

          foreach( ScheduledScanItem scheduledScan in ScheduledScans )
          {
            // A null TaskData means the controller had no task for that scan. The fast system scan
            // gets its own message, and the other two share a generic one.
            if( scheduledScan.TaskData == null )
              scheduledScan.Message = scheduledScan.Name == RezStrings.RunPeriodicSystemDiagnostic ? RezStrings.ManageScansNoTaskFoundFastScan : RezStrings.ManageScansNoTaskFoundGenericScan;

            scheduledScan.RefreshTaskData();
          }
        }
      }
      catch( Exception e )
      {
        // The exception is traced and swallowed, so ScheduledScans may still be null afterwards.
        // Refreshing is still cleared and listeners notified below.
        _trace.Error( e.Message, e.StackTrace );
      }

      Refreshing = false;
      RaisePropertyChanged( nameof( ScheduledScans ) );
    }

    public async Task<ResultModel<ScheduledScanItem?>> UpdateScanScheduleAsync( ScheduledScanItem updatedScan )
    {
      if( ScheduledScans == null || _monitorsController == null )
        await RefreshScheduledScansAsync();

      while( Refreshing )
        await Task.Delay( 20 );

      // If the list or controller is still missing after the refresh attempt, the refresh failed,
      // and the edited item is returned with a bridge error.
      if( ScheduledScans == null || _monitorsController == null )
        return new ResultModel<ScheduledScanItem?>() { ReturnObject = updatedScan, ErrorMessages = new List<string>() { RezStrings.TaskSchedulingFailureBridgeIssue } };

      // Single throws if no stored item has this name, or if more than one does.
      ScheduledScanItem currentScan = ScheduledScans.Single( c => c.Name == updatedScan.Name );

      ResultModel<ScheduledScanItem?> result = new ResultModel<ScheduledScanItem?>() { ReturnObject = updatedScan };

      if( updatedScan.TaskData == null || updatedScan.Unavailable )
      {
        result.AddError( RezStrings.TaskSchedulingFailureDatabaseIssue );
        return result;
      }

      // Each known name goes to its own controller setter. Any other name records an
      // unknown-task-type error and returns before the stored item is changed.
      switch( updatedScan.Name )
      {
        case var name when name == RezStrings.RunPeriodicSmartDiagnostics:
          _monitorsController.SetTaskSmartCheckTest( updatedScan.TaskData );
          break;
        case var name when name == RezStrings.RunPeriodicBatteryDiagnostics:
          _monitorsController.SetTaskBatteryStatusTest( updatedScan.TaskData );
          break;
        case var name when name == RezStrings.RunPeriodicSystemDiagnostic:
          _monitorsController.SetTaskFastSystemTests( updatedScan.TaskData );
          break;
        default:
          result.AddError( RezStrings.TaskSchedulingFailureUnknownTaskType );
          break;
      }

      if( result.WasError )
        return result;

      // The edits are copied onto the stored item only after the controller accepted them, so a
      // failed update leaves the list unchanged.
      currentScan.ApplyChanges( result.ReturnObject );
      RaisePropertyChanged( nameof( ScheduledScans ) );
      return result;
    }

    public void SetActiveScanItem( ScheduledScanItem scan )
    {
      if( ScheduledScans == null || scan.Unavailable )
        return;

      // Selection is a toggle. Clicking the selected item clears it; otherwise every item is
      // cleared, so this one ends up the only selected item.
      if( scan.Selected )
        scan.Selected = false;
      else
      {
        ScheduledScans.ForEach( c => c.Selected = false );
        scan.Selected = true;
      }

      RaisePropertyChanged( nameof( ScheduledScans ) );
    }

    public void ToggleEnabled( ScheduledScanItem scan )
    {
      // This flips the flag on the item only. The controller sees the change only when the item is
      // passed to UpdateScanScheduleAsync.
      scan.Enabled = !scan.Enabled;
      RaisePropertyChanged( nameof( ScheduledScans ) );
    }

    private readonly BackgroundInit<IMonitorsController> _monitorsControllerInitTask;
    private readonly ITrace _trace;
    private IMonitorsController? _monitorsController;
    private bool _refreshing = false;
    /// <summary>
    /// Guards the list rebuild in RefreshScheduledScansAsync. The other methods read and change the
    /// list without taking this lock.
    /// </summary>
    private readonly object _scheduledScansLock = new object();
  }
}
