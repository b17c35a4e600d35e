/*
 * Runs a timed mouse-wheel test in phases: a cursor check, then an optional touchpad-or-mouse
 * choice, then scroll counting. Initialization starts the cursor phase as a laptop. CursorDetected
 * then either prompts for the device or goes straight to scrolling. OnWheel counts each direction
 * and finishes once both pass five. One timer field backs every countdown, and each new countdown
 * disposes the previous one first. The cursor and device-choice countdowns cancel the test when
 * they run out, while the scroll countdown finishes it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Localization;

namespace WelroLia.ViewModels;

public partial class MouseWheelTestViewModel : ToolViewModelBase<CDXMouseWheelTest>
{
    /// <summary>
    /// Holds the one running countdown; EndTimer disposes it and sets it to null.
    /// </summary>
    private PeriodicTimer? _timer;
    [ObservableProperty]
    public partial bool ShowTouchpad { get; private set; } = true;
    [ObservableProperty]
    public partial int ScrollUpCount { get; private set; }
    [ObservableProperty]
    public partial int ScrollDownCount { get; private set; }
    [ObservableProperty]
    public partial int TimeRemaining { get; private set; }
    [ObservableProperty]
    public partial MouseTestPhase Phase { get; private set; }
    [ObservableProperty]
    public partial string Instruction1 { get; private set; } = StringTable.GetString12();
    [ObservableProperty]
    public partial string Instruction2 { get; private set; } = StringTable.GetString12();
    [ObservableProperty]
    public partial string Instruction3 { get; private set; } = StringTable.GetString12();
    [ObservableProperty] 
    public partial MouseImage CurrentImage { get; private set; }
    public override async Task InitializeAsync(CDXMouseWheelTest tool)
    {
        await base.InitializeAsync(tool);

        // Always starts as a laptop, so a detected cursor leads to the device-choice prompt.
        Start(true);
    }
    public void Start(bool isLaptop)
    {
        ShowTouchpad = isLaptop;
        Phase = MouseTestPhase.CursorTest;
        Instruction1 = Test.Localized.CursorInstruction;
        StartTimerAsync(20);
    }
    [RelayCommand]
    public void CursorDetected()
    {
        if (Phase != MouseTestPhase.CursorTest) return;

        // A laptop lets the user pick a device first; otherwise the scroll test starts at once.
        Phase = ShowTouchpad ? MouseTestPhase.ConfigSelection : MouseTestPhase.ScrollTest;

        if (Phase == MouseTestPhase.ConfigSelection)
        {
            PromptForDeviceType();
        }
        else
        {
            StartScrollPhase();
        }
    }
    private void PromptForDeviceType()
    {
        Instruction1 = Test.Localized.SelectTouchpadOrMouse;
        // Restarts the 20-second countdown, which cancels the test if no device is chosen in time.
        StartTimerAsync(20);
    }
    [RelayCommand]
    public void SelectDevice(bool useTouchpad)
    {
        ShowTouchpad = useTouchpad;
        StartScrollPhase();
    }

    private void StartScrollPhase()
    {
        Phase           = MouseTestPhase.ScrollTest;
        Instruction1    = ShowTouchpad ? Test.Localized.InstructionScrollTouchpad : Test.Localized.InstructionScrollMouseWheel;
        Instruction2    = Test.Localized.CenterBtnSelection;
        Instruction3    = Test.Localized.Instructions3;
        // Counters reset so the scroll phase needs fresh scrolls in both directions.
        ScrollUpCount   = 0;
        ScrollDownCount = 0;
        CurrentImage    = ShowTouchpad ? MouseImage.InitialTouchpad : MouseImage.InitialMouse;
        StartScrollTimerAsync(180);
    }

    public void OnWheel(bool isUp)
    {
        if (Phase != MouseTestPhase.ScrollTest) return;

        if (isUp)
        {
            ScrollUpCount++;
            CurrentImage = ShowTouchpad ? MouseImage.ScrollUpTouchpad : MouseImage.ScrollUpMouse;
        }
        else
        {
            ScrollDownCount++;
            CurrentImage = ShowTouchpad ? MouseImage.ScrollDownTouchpad : MouseImage.ScrollDownMouse;
        }
        // Both counts must be strictly above five: 6 up and 6 down completes, but 10 up and 5 down
        // keeps waiting.
        if (ScrollUpCount > 5 && ScrollDownCount > 5)
        {
           CompleteTest();
        }
    }
    void CompleteTest()
    {
        // Stopping the timer first ends the scroll countdown loop, so it cannot reach zero and
        // finish again.
        EndTimer();
        Test.FinishTest();
    }
    [RelayCommand]
    private void FinishTest()
    {
        Test.FinishTest();
    }

    [RelayCommand]
    internal void OnCancelRequested()
    {
        Test?.CancelTest();
    }
    public void Cancel()
    {
        EndTimer();
        Test.CancelTest();
    }
    /// <summary>
    /// Fire-and-forget loop that ticks once a second; with 180 seconds, the test finishes on the
    /// 180th tick.
    /// </summary>
    private async void StartScrollTimerAsync(int seconds)
    {
        EndTimer();
        TimeRemaining = seconds;
        _timer = new PeriodicTimer(TimeSpan.FromSeconds(1));

        while (await _timer.WaitForNextTickAsync())
        {
            if (--TimeRemaining <= 0)
            {
                CompleteTest();
                break;
            }
        }
    }
    /// <summary>
    /// Same countdown as the scroll timer, but running out cancels the test instead of finishing
    /// it.
    /// </summary>
    private async void StartTimerAsync(int seconds)
    {
        EndTimer();
        TimeRemaining = seconds;
        _timer        = new PeriodicTimer(TimeSpan.FromSeconds(1));

        while (await _timer.WaitForNextTickAsync())
        {
            if (--TimeRemaining <= 0)
            {
                Cancel();
                break;
            }
        }
    }
    private void EndTimer()
    {
        // Disposing makes a pending WaitForNextTickAsync return false, which ends that loop; the
        // null check makes repeated calls harmless.
        _timer?.Dispose();
        _timer = null;
    }
}
