/*
 * Rolls a group of tool-backed test items up into group-wide status, progress and selection
 * values. Assigning ToolGroup builds one TestItem per tool. Each item's change notifications are
 * re-raised by the group, so a listener on the group hears item changes. The computed properties
 * read TestItems on every access and keep no cached state of their own.
 */
namespace ZALRIRA.SharedLib.Models.ComputerTestModels;

using ZALRIRA.SharedLib.AbstractClasses;
using ToolFrameworkPackage;

public class TestGroup : BaseNotifyPropertyChanges
{
    /// <summary>
    /// Starts null, and TestItems stays unset until ToolGroup is assigned, so ToolGroup must be set
    /// before any of the aggregate properties are read.
    /// </summary>
    private IToolGroup _toolGroup = null!;

    public IToolGroup ToolGroup
    {
        get => _toolGroup;
        set
        {
            _toolGroup = value;
            // Each assignment replaces the whole list with new items, one per tool in the newly
            // assigned group.
            TestItems = [.. from context in _toolGroup.Tools select CreateTestItem(context)];
        }
    }
    public bool Selected { get; set; }
    public List<TestItem> TestItems { get; private set; }
    public bool HasTestsRunning => TestItems.Any(f => f.TestRunning);
    public bool HasSelectedTests
    {
        get
        {
            // An unselected group reports no selected tests, whatever its items hold.
            if (!Selected)
            {
                return false;
            }

            return TestItems.Any(f => f.HasSelectedInstances);
        }
    }
    public bool HasCancelingTests => TestItems.Any(f => f.ResultStatus == ZALRIRA.SharedLib.Enums.TestResultStatus.Canceling || f.HasCancelingInstances);
    public int TotalTests => TestItems.Count(f => f.Selected);
    /// <summary>
    /// This is an integer average over selected items only, and Math.Max keeps the divisor at least
    /// 1. For example, 50 and 75 give 125 / 2 = 62, and no selected items give 0.
    /// </summary>
    public int PercentageComplete => TestItems.Where(f => f.Selected).Sum(f => f.PercentageComplete) / Math.Max(1, TotalTests);
    /// <summary>
    /// The checks run in priority order: any InProgress, then any Failed, then any Canceled, then
    /// all Skipped, all Ready and all Passed, else NotRun. An empty list yields Skipped, and one
    /// Passed item plus one Skipped item yields NotRun.
    /// </summary>
    public ZALRIRA.SharedLib.Enums.TestResultStatus ResultStatus
    {
        get
        {
            if (TestItems.Any(f => f.ResultStatus == ZALRIRA.SharedLib.Enums.TestResultStatus.InProgress))
            {
                return ZALRIRA.SharedLib.Enums.TestResultStatus.InProgress;
            }

            if (TestItems.Any(f => f.ResultStatus == ZALRIRA.SharedLib.Enums.TestResultStatus.Failed))
            {
                return ZALRIRA.SharedLib.Enums.TestResultStatus.Failed;
            }

            if (TestItems.Any(f => f.ResultStatus == ZALRIRA.SharedLib.Enums.TestResultStatus.Canceled))
            {
                return ZALRIRA.SharedLib.Enums.TestResultStatus.Canceled;
            }

            if (TestItems.All(f => f.ResultStatus == ZALRIRA.SharedLib.Enums.TestResultStatus.Skipped))
            {
                return ZALRIRA.SharedLib.Enums.TestResultStatus.Skipped;
            }

            if (TestItems.All(f => f.ResultStatus == ZALRIRA.SharedLib.Enums.TestResultStatus.Ready))
            {
                return ZALRIRA.SharedLib.Enums.TestResultStatus.Ready;
            }

            if (TestItems.All(f => f.ResultStatus == ZALRIRA.SharedLib.Enums.TestResultStatus.Passed))
            {
                return ZALRIRA.SharedLib.Enums.TestResultStatus.Passed;
            }

            return ZALRIRA.SharedLib.Enums.TestResultStatus.NotRun;
        }
    }

    public void UpdateTestInstances()
    {
        foreach (var item in TestItems)
        {
            item.UpdateTestInstances();
        }

        // A single notification is raised after every item has refreshed its instances.
        RaisePropertyChanged(ea.fi.Cd());
    }

    private TestItem CreateTestItem(IToolLoadContext context)
    {
        var item = new TestItem { ParentGroup = this, ToolLoadContext = context };
        // Item notifications are forwarded through the group's own Raise methods, so group
        // listeners see item changes.
        item.PropertyChanging += RaisePropertyChanging;
        item.PropertyChanged += RaisePropertyChanged;
        return item;
    }
}
