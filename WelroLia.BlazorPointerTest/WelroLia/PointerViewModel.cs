// Missing view model of BlazorPointerTest (110): the state TestUI binds and the handlers it calls.
// Worked out from TestUI, BlazorPointerTest (StartTimer, FinishTest, CancelTest, Localized) and the
// fields of its protobuf state (PointerViewModelState), which holds the values.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Pointer.ViewModels.Protos;

namespace WelroLia;

public class PointerViewModel : INotifyPropertyChanged
{
    private const int CursorTestTimeoutSec = 20;

    private const int ConfigSelectionTimeoutSec = 20;

    private const int ClickTestTimeoutSec = 180;

    private readonly Dictionary<string, int> clicks = new() { ["LEFT"] = 0, ["RIGHT"] = 0, ["MIDDLE"] = 0 };

    private BlazorPointerTest test;

    public event PropertyChangedEventHandler PropertyChanged;

    public PointerViewModelState State { get; } = new() { ClicksToPass = 2 };

    public bool Show { get => State.Show; set => Set(() => State.Show = value); }

    public bool ShowSpinner { get => State.ShowSpinner; set => Set(() => State.ShowSpinner = value); }

    public int ClicksToPass { get => State.ClicksToPass; set => Set(() => State.ClicksToPass = value); }

    public bool Is3Btn { get => State.Is3Btn; set => Set(() => State.Is3Btn = value); }

    public int TestTimeoutSec { get => State.TestTimeoutSec; set => Set(() => State.TestTimeoutSec = value); }

    public string Instructions { get => State.Instructions; set => Set(() => State.Instructions = value ?? string.Empty); }

    public bool ShowCursorTest { get => State.ShowCursorTest; set => Set(() => State.ShowCursorTest = value); }

    public bool ShowConfigSelection { get => State.ShowConfigSelection; set => Set(() => State.ShowConfigSelection = value); }

    public bool ShowClickInstructions { get => State.ShowClickInstructions; set => Set(() => State.ShowClickInstructions = value); }

    public bool ShowTimer { get => State.ShowTimer; set => Set(() => State.ShowTimer = value); }

    public bool ShowBottom { get => State.ShowBottom; set => Set(() => State.ShowBottom = value); }

    public string TimerText { get => State.TimerText; set => Set(() => State.TimerText = value ?? string.Empty); }

    public string SelectedDevice { get => State.SelectedDevice; set => Set(() => State.SelectedDevice = value ?? string.Empty); }

    public int LastClickCount { get => State.LastClickCount; set => Set(() => State.LastClickCount = value); }

    /// <summary>
    /// Starts the run with the cursor check: the user moves the cursor onto the done button.
    /// </summary>
    public void Initialize(BlazorPointerTest test)
    {
        this.test = test;
        ResetClicks();
        Show = true;
        ShowSpinner = false;
        ShowConfigSelection = false;
        ShowClickInstructions = false;
        ShowBottom = true;
        SelectedDevice = string.Empty;
        ShowCursorTest = true;
        Instructions = test.Localized.CursorInstruction;
        test.StartTimer(CursorTestTimeoutSec);
    }

    /// <summary>
    /// The cursor reached the done button: the user picks the device configuration next.
    /// </summary>
    public void OnCursorTest()
    {
        if (!ShowCursorTest)
        {
            return;
        }

        ShowCursorTest = false;
        ShowConfigSelection = true;
        Instructions = test.Localized.SelectConfiguration;
        test.StartTimer(ConfigSelectionTimeoutSec);
    }

    public void OnSelectDevice(string device)
    {
        SelectedDevice = device;
    }

    /// <summary>
    /// The configuration is chosen: the click test starts with all counters at zero.
    /// </summary>
    public void OnSelectNumButtons(int numButtons)
    {
        Is3Btn = numButtons == 3;
        ResetClicks();
        ShowConfigSelection = false;
        ShowClickInstructions = true;
        Instructions = test.Localized.ClickBtnInstruction;
        test.StartTimer(ClickTestTimeoutSec);
    }

    /// <summary>
    /// Counts one click of the browser button number (0 left, 1 middle, 2 right).
    /// </summary>
    public void OnClickTest(int button)
    {
        var name = button switch
        {
            0 => "LEFT",
            1 => "MIDDLE",
            2 => "RIGHT",
            _ => null,
        };
        if (name == null)
        {
            return;
        }

        clicks[name]++;
        LastClickCount = clicks[name];
    }

    /// <summary>
    /// Puts the count of one button into LastClickCount without notifying the view, so the view
    /// can read counts while it renders.
    /// </summary>
    public int GetClicksWithoutNotification(string button)
    {
        State.LastClickCount = clicks.TryGetValue(button, out var count) ? count : 0;
        return State.LastClickCount;
    }

    public void CancelTest()
    {
        test?.StopTimer();
        test?.CancelTest();
    }

    /// <summary>
    /// Passes when the left and right buttons, and the middle one on a 3-button device, were each
    /// clicked ClicksToPass times.
    /// </summary>
    public void FinishTest()
    {
        var passed = clicks["LEFT"] >= ClicksToPass && clicks["RIGHT"] >= ClicksToPass && (!Is3Btn || clicks["MIDDLE"] >= ClicksToPass);
        test?.StopTimer();
        test?.FinishTest(passed);
    }

    private void ResetClicks()
    {
        foreach (var key in new List<string>(clicks.Keys))
        {
            clicks[key] = 0;
        }
    }

    private void Set(System.Action assign, [CallerMemberName] string propertyName = null)
    {
        assign();
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
