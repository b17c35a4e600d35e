/*
 * Three EventArgs wrappers, each carrying a single test group, a list of groups or a test item in
 * a read-only EventArg property.
 */
namespace ZALRIRA.SharedLib.Models.ComputerTestModels;

public class TestGroupEventArg(TestGroup EventArg) : EventArgs
{
    public TestGroup EventArg { get; } = EventArg;
}

public class TestGroupListEventArg(IList<TestGroup> EventArg) : EventArgs
{
    public IList<TestGroup> EventArg { get; } = EventArg;
}

public class TestItemEventArg(TestItem EventArg) : EventArgs
{
    public TestItem EventArg { get; } = EventArg;
}
