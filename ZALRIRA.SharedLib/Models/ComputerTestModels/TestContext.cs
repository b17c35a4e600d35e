using Interfaces;

namespace ZALRIRA.SharedLib.Models.ComputerTestModels
{
    /// <summary>
    /// What a custom test view is told about the run: tool id and instance, fonts and languages.
    /// </summary>
    public class TestContext : ITestContext
    {
        public bool IsLayoutPortrait { get; set; }
        public IPoint WindowSize { get; set; }
        public IPoint CanvasSize { get; set; }
        public string Id { get; set; }
        public string Instance { get; set; }
        public IFontSizeSetting FontSizeSettings { get; set; }
        public string[] Languages { get; set; }
        public string SelectedLanguage { get; set; }
    }
}
