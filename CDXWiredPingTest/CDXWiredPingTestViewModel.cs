namespace WelroLia.ViewModels;

/// <summary>
/// View model of the wired ping test: the test runs without user input, so it holds only the tool
/// kept by the base.
/// </summary>
public class CDXWiredPingTestViewModel : ToolViewModelBase<CDXWiredPingTest>
{
}
