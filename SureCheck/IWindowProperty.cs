// Part of the SureCheck host (093): the main window's position, size and text direction, read by
// dialogs that place themselves over it (WelroLia.Shuttingdown). Kept in the WPF host because
// FlowDirection is a WPF type; Main.MainWindow implements it.
namespace Interfaces
{
    public interface IWindowProperty
    {
        double Top { get; }
        double Left { get; }
        double ActualHeight { get; }
        double ActualWidth { get; }
        System.Windows.FlowDirection FlowDirection { get; }
    }
}
