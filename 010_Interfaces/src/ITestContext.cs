/*
 * Context for a test: a portrait layout flag, window and canvas sizes as points, ID, instance,
 * font size settings, and available and selected languages.
 */
using ToolFrameworkPackage;

namespace Interfaces
{
    public interface ITestContext
    {
        bool IsLayoutPortrait { get; set; }
        IPoint WindowSize { get; set; }
        IPoint CanvasSize { get; set; }
        string Id { get; set; }
        string Instance { get; set; }
        IFontSizeSetting FontSizeSettings { get; set; }
        string[] Languages { get; set; }
        string SelectedLanguage { get; set; }
    }
}
