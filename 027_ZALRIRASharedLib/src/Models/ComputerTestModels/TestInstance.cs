/*
 * Represents one named instance of a parent item's tool, holding its status, progress, selection
 * and description visibility as notifying properties. Tool is read through ParentItem on every
 * access, and the key pairs that tool's Id with the instance name. GetCustomComponentInfo packages
 * the tool's GUI JavaScript with the context it needs for rendering.
 */
namespace ZALRIRA.SharedLib.Models.ComputerTestModels;

using ea;
using ZALRIRA.SharedLib.AbstractClasses;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Models.CustomTestModels;
using ToolFrameworkPackage;

public class TestInstance : BaseNotifyPropertyChanges
{
    private TestResultStatus _resultStatus;
    private int _percentageComplete;
    private bool _selected;
    protected bool _descriptionShowing = false;
    private CustomComponentInfo? _customComponentInfo;

    public TestInstance(TestItem item, string instance)
    {
        ParentItem = item;
        Instance = instance;
        // This reads Tool.Id through ParentItem, so the item must already expose its tool when an
        // instance is built.
        ToolContextKey = new ToolContextKey(Tool.Id, instance);
    }

    public TestItem ParentItem { get; }

    public ITool Tool => ParentItem.Tool;

    public string Instance { get; }

    public IToolContextKey ToolContextKey { get; }

    public TestResultStatus ResultStatus
    {
        get => _resultStatus;
        set => SetProperty(ref _resultStatus, value, fi.CE());
    }

    public TestResultItem? TestResultItem { get; set; }

    public int PercentageComplete
    {
        get => _percentageComplete;
        set => SetProperty(ref _percentageComplete, value, fi.Ce());
    }

    public bool Selected
    {
        get => _selected;
        set => SetProperty(ref _selected, value, fi.CF());
    }

    public bool DescriptionShowing
    {
        get => _descriptionShowing;
        set => SetProperty(ref _descriptionShowing, value, fi.Cf());
    }

    /// <summary>
    /// Returns null when the tool has no GUI script. Otherwise it builds a new object on every
    /// call, keeps it in _customComponentInfo and returns it, with fixed font settings and
    /// ZoomScaledFontSize left at 0. Languages takes the second string of each dictionary entry's
    /// pair, with duplicates removed.
    /// </summary>
    public CustomComponentInfo? GetCustomComponentInfo(ILocalizeContext localizeContext, Dictionary<string, KeyValuePair<string, string>> supportedLanguages)
    {
        if (string.IsNullOrWhiteSpace(Tool.GuiJavascript))
        {
            return null;
        }

        _customComponentInfo = new CustomComponentInfo
        {
            Js = Tool.GuiJavascript,
            TestContext = new TestContext
            {
                Id = Tool.Id.ToString(),
                Instance = Instance,
                FontSizeSettings = new FontSizeSetting
                {
                    FontSizeMod = 1,
                    BaseFontSizePx = 18,
                    BaseFontStepPx = 2,
                    FontZoomMod = -1,
                },
                SelectedLanguage = localizeContext.Language,
                Languages = supportedLanguages.Values.Select(a => a.Value).Distinct().ToArray()
            }
        };

        return _customComponentInfo;
    }
}
