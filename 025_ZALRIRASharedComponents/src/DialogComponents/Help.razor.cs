/*
 * Shows a help dialog that lists the command-line commands from the app settings in three groups
 * (test, dialog and general), each with its own description, and can relaunch the running
 * executable with a chosen command. OnInitializedAsync picks a light or dark popup theme from the
 * user's preferences. It then sorts the settings' commands by name into the three lists.
 * RunCommandAsync starts a new process of the same executable, either with a fixed argument for
 * add-product and help or with the normalized command text, and shows a status message for three
 * seconds. CloseDialog is invoked only on the add-product and help paths.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.General;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using System.Diagnostics;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.DialogComponents;
public partial class Help : ComponentBase
{
    /// <summary>
    /// Supplied by the host and called after the add-product or help process is started; a null
    /// value is tolerated.
    /// </summary>
    [Parameter]
    public Action? CloseDialog { get; set; }
    [Inject] private IHpProductFamily ProductFamily { get; set; } = null!;
    [Inject] private IUserPreferencesService UserPreferencesService { get; set; } = null!;
    [Inject] private AppSettings Settings { get; set; } = null!;
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    /// <summary>
    /// Text set by RunCommandAsync after a command runs and cleared again three seconds later.
    /// </summary>
    private string _statusMessage = string.Empty;

    /// <summary>
    /// Popup CSS class; it starts light and is replaced in OnInitializedAsync according to the
    /// user's color theme.
    /// </summary>
    private string ThemeClass = ToolFrameworkCssClasses.LightPopup;

    /// <summary>
    /// Command entries for each group, filled in OnInitializedAsync from Settings.GetCommands in
    /// settings order; they stay empty until then.
    /// </summary>
    private List<(string category, string Name, string Command)> TestCommands = new List<(string category, string Name, string Command)>();
    private List<(string category, string Name, string Command)> DialogCommands = new List<(string category, string Name, string Command)>();
    private List<(string category, string Name, string Command)> GeneralCommands = new List<(string category, string Name, string Command)>();

    /// <summary>
    /// Names that count as test commands, matched case-insensitively. Because the set is static,
    /// entries removed on non-Windows machines in OnInitializedAsync stay removed for every later
    /// instance in the process.
    /// </summary>
    private static readonly HashSet<string> TestNames = new(StringComparer.OrdinalIgnoreCase)
    {
        TestControllerCommands.TestRun,
        TestControllerCommands.StepErrors,

        TestControllerCommands.BlueScreen,
        TestControllerCommands.ComponentTest,
        TestControllerCommands.ComponentError,
        TestControllerCommands.ComponentBsod,

        TestControllerCommands.TestModule,
        TestControllerCommands.ModuleError,
        TestControllerCommands.ModuleBsod,

        TestControllerCommands.TestStress,
        TestControllerCommands.StressError,
        TestControllerCommands.StressBsod,
        
        TestControllerCommands.TestStep,
        TestControllerCommands.DialogError,
        TestControllerCommands.DialogBsod
    };

    /// <summary>
    /// Names placed in the dialog group, matched case-insensitively.
    /// </summary>
    private static readonly HashSet<string> DialogNames = new(StringComparer.OrdinalIgnoreCase)
    {
        TestControllerCommands.TestLog,
        TestControllerCommands.TestMessage,
        TestControllerCommands.TestInput,
        TestControllerCommands.TestTooltip,
        TestControllerCommands.TestBarcode
    };

    /// <summary>
    /// Names placed in the general group, matched case-insensitively.
    /// </summary>
    private static readonly HashSet<string> General = new(StringComparer.OrdinalIgnoreCase)
    {
        Constance.GeneralOptions.TestCommand,
        Constance.GeneralOptions.AddProduct,
        Constance.GeneralOptions.DialogHelp
    };

    /// <summary>
    /// Help text keyed by command name, case-insensitive; a few entries use the command name itself
    /// as their text.
    /// </summary>
    private static readonly Dictionary<string, string> Descriptions = new(StringComparer.OrdinalIgnoreCase)
    {
        { TestControllerCommands.TestRun,        "Simulate TestController testing workflow."},
        { TestControllerCommands.StepErrors,     "Run a complete sample Module under directory Module, and specify each module to run Error." },

        { TestControllerCommands.BlueScreen,     "Simulate run a sample Module under directory Module and specify module throw exception to BSOD! [/module=bsod]"},
        { TestControllerCommands.ComponentTest,  "Run a complete sample Module under directory Module, and specify each module to run"},
        { TestControllerCommands.ComponentError, "Run a complete sample Module under directory Module, and specify each module to run Error." },
        { TestControllerCommands.ComponentBsod,  "Run a complete sample Module under directory Module, and specify each module to BSOD! [/component=bsod]" },
        
        { TestControllerCommands.TestModule,     "Run a complete sample Module under module directory, and specify each module to run."},
        { TestControllerCommands.ModuleError,    "Run a complete sample Module under module directory, and specify module to run Error."},
        { TestControllerCommands.ModuleBsod,     "Run a complete sample Module under module directory, and specify module to BSOD! [/module=bsod]" },

        { TestControllerCommands.TestStress,     "Simulate a sample test that MultiThreadingTester simulates a multi-threaded stress test, run stress test" },
        { TestControllerCommands.StressError,    "Simulate a sample test that MultiThreadingTester simulates a multi-threaded stress test, Run Error." },
        { TestControllerCommands.StressBsod,     "Simulate a sample test that MultiThreadingTester simulates a multi-threaded stress test, Run Bsod. [stress=bsod]" },
        
        { TestControllerCommands.TestStep,       "Simulate a sample test that StepTester simulates a test step. Run the Sample test step." },
        { TestControllerCommands.DialogError,    "Simulate a sample test that StepTester simulates a test step. Run Error" },
        { TestControllerCommands.DialogBsod,     "Simulate a sample test that StepTester simulates a test step. Run Bsod. ([Step=bsod])" },
        { TestControllerCommands.TestLog,        "Run Log dialog popup test." },
        { TestControllerCommands.TestMessage,    TestControllerCommands.TestMessage },
        { TestControllerCommands.TestInput,      TestControllerCommands.TestInput },
        { TestControllerCommands.TestTooltip,    "Run Tooltip dialog popup test." },
        { TestControllerCommands.TestBarcode,    "Input remote barcode scan data." },
        
        { Constance.GeneralOptions.AddProduct,   "Add Product" },
        { Constance.GeneralOptions.TestCommand,  "Simulate the test command running" },
        { Constance.GeneralOptions.DialogHelp,   "Display the test command(similar this File)" },
        { Constance.GeneralOptions.General,      Constance.GeneralOptions.General }
    };

    protected override async Task OnInitializedAsync()
    {
        var userPreferences = await UserPreferencesService.GetUserPreferencesAsync();
        // Missing preferences fall back to the light theme, as does any theme other than Dark.
        if (userPreferences?.DisplayOptions.ColorTheme == ColorTheme.Dark)
        {
            ThemeClass = ToolFrameworkCssClasses.DarkPopup;
        }
        else
        {
            ThemeClass = ToolFrameworkCssClasses.LightPopup;
        }

        List<(string category, string Name, string Command)> commands = Settings.GetCommands();

        // On any computer type other than Windows, these three test commands are dropped from the
        // set, so they appear in no list.
        if (ProductFamily.ComputerType != HPComputerType.Windows)
        {
            TestNames.Remove(TestControllerCommands.BlueScreen);
            TestNames.Remove(TestControllerCommands.ModuleBsod);
            TestNames.Remove(TestControllerCommands.TestStep);
        }

        // A command appears in a group only if its Name is in that group's set; names found in
        // none of the sets are not shown at all.
        TestCommands = commands.Where(c => TestNames.Contains(c.Name)).ToList();
        DialogCommands = commands.Where(c => DialogNames.Contains(c.Name)).ToList();
        GeneralCommands = commands.Where(c => General.Contains(c.Name)).ToList();
    }

    /// <summary>
    /// Case-insensitive lookup; an unknown name yields an empty string instead of throwing.
    /// </summary>
    private string GetDescription(string command)
    {
        if (!Descriptions.TryGetValue(command, out var text))
        {
            return string.Empty;
        }

        return text;
    }

    private async Task RunCommandAsync(string command)
    {
        try
        {
            // The command runs in a new copy of the current executable; the main module file name
            // is used when ProcessPath is null.
            var exePath = Environment.ProcessPath
                          ?? System.Diagnostics.Process.GetCurrentProcess().MainModule?.FileName;
            // Without a path nothing can be started, so an error is shown for three seconds and
            // the method returns early.
            if (string.IsNullOrEmpty(exePath))
            {
                _statusMessage = "Determine EXE path failure";
                StateHasChanged();
                await Task.Delay(3000);
                _statusMessage = string.Empty;
                StateHasChanged();
                return;
            }

            // Case-insensitive substring match, so any command text that contains the add-product
            // option takes this path. It is tested before help, so text containing both launches
            // add-product. A fixed argument is passed here, not the command text.
            if (command.Contains(Constance.GeneralOptions.AddProduct, StringComparison.OrdinalIgnoreCase))
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = exePath,
                    Arguments = Constance.GeneralOptions.AddProductCommand,
                    UseShellExecute = false,
                });
                // This path and the help path close the dialog and skip the status message.
                CloseDialog?.Invoke();
                return;
            }

            if (command.Contains(Constance.GeneralOptions.DialogHelp, StringComparison.OrdinalIgnoreCase))
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = exePath,
                    Arguments = Constance.GeneralOptions.Help,
                    UseShellExecute = false,
                });

                CloseDialog?.Invoke();
                return;
            }

            // Double hyphens and double dashes are rewritten to ToolFrameworkCli's single hyphen
            // before the text is used as process arguments.
            var normalized = command.Replace(Constance.DoubleHyphen, ToolFrameworkCli.SingleHyphen)
                                    .Replace(Constance.DoubleDash, ToolFrameworkCli.SingleHyphen);
            // A command with no '=' value gets the ROption switch appended after a space; a
            // command that already contains '=' is passed as is.
            if (!normalized.Contains('='))
            {
                normalized += $" {ToolFrameworkCli.ROption}";
            }

            Process.Start(new ProcessStartInfo
            {
                FileName = exePath,
                Arguments = normalized,
                UseShellExecute = false,
            });

            // The status shows the original command text, not the normalized arguments.
            _statusMessage = "Executing:" + command;
        }
        catch (Exception ex)
        {
            // Any failure from the path lookup or Process.Start becomes a status message instead
            // of propagating.
            _statusMessage = "Execution failed:" + ex.Message;
        }

        // Both success and failure reach this point: the message is rendered, kept for three
        // seconds, then cleared and rendered again.
        StateHasChanged();
        await Task.Delay(3000);
        _statusMessage = string.Empty;
        StateHasChanged();
    }
}
