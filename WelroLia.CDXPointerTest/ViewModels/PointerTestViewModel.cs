// Missing view model of CDXPointerTest (079): the state PointerTestView shows and the handlers its
// code-behind calls (cursor check, device and button choice, click counts), ending the test through
// CDXPointerTest.FinishTest / CancelTest. The flow follows the sibling BlazorPointerTest (110).
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using WelroLia.Models.Enums;

namespace WelroLia.ViewModels;

public enum PointerTestPhase
{
    CursorTest,
    ConfigSelection,
    ClickTest,
}

public partial class PointerTestViewModel : ToolViewModelBase<CDXPointerTest>
{
    private const int ClicksToPass = 2;

    private readonly Dictionary<PointingDeviceButtonEnum, int> clicks = new()
    {
        [PointingDeviceButtonEnum.Left] = 0,
        [PointingDeviceButtonEnum.Center] = 0,
        [PointingDeviceButtonEnum.Right] = 0,
    };

    [ObservableProperty]
    public partial PointerTestPhase Phase { get; private set; }

    [ObservableProperty]
    public partial CursorDeviceTypes Device { get; private set; }

    [ObservableProperty]
    public partial int NumButtons { get; private set; } = 2;

    [ObservableProperty]
    public partial int ClickCount { get; private set; }

    public override async Task InitializeAsync(CDXPointerTest tool)
    {
        await base.InitializeAsync(tool);
        Phase = PointerTestPhase.CursorTest;
    }

    public void OnCursorTest()
    {
        if (Phase != PointerTestPhase.CursorTest)
        {
            return;
        }

        Phase = PointerTestPhase.ConfigSelection;
    }

    public void OnSelectDevice(CursorDeviceTypes device)
    {
        Device = device;
    }

    /// <summary>
    /// The configuration is chosen: the click test starts with all counters at zero.
    /// </summary>
    public void OnSelectNumButtons(int numButtons)
    {
        NumButtons = numButtons;
        foreach (var button in new List<PointingDeviceButtonEnum>(clicks.Keys))
        {
            clicks[button] = 0;
        }

        ClickCount = 0;
        Phase = PointerTestPhase.ClickTest;
    }

    /// <summary>
    /// Counts one click of the browser button number (0 left, 1 middle, 2 right).
    /// </summary>
    public void OnClickTest(long button)
    {
        if (Phase != PointerTestPhase.ClickTest)
        {
            return;
        }

        PointingDeviceButtonEnum? pressed = button switch
        {
            0 => PointingDeviceButtonEnum.Left,
            1 => PointingDeviceButtonEnum.Center,
            2 => PointingDeviceButtonEnum.Right,
            _ => null,
        };
        if (pressed is null)
        {
            return;
        }

        clicks[pressed.Value]++;
        ClickCount++;
    }

    /// <summary>
    /// The count of one button, read while the view renders, so it raises no change notification.
    /// </summary>
    public int GetClicksWithoutNotification(PointingDeviceButtonEnum button)
    {
        return clicks.TryGetValue(button, out var count) ? count : 0;
    }

    /// <summary>
    /// Passes when the left and right buttons, and the center one on a 3-button device, were each
    /// clicked twice.
    /// </summary>
    [RelayCommand]
    public void Finish()
    {
        var passed = clicks[PointingDeviceButtonEnum.Left] >= ClicksToPass
            && clicks[PointingDeviceButtonEnum.Right] >= ClicksToPass
            && (NumButtons != 3 || clicks[PointingDeviceButtonEnum.Center] >= ClicksToPass);
        Test.FinishTest(passed);
    }

    [RelayCommand]
    public void Cancel()
    {
        Test?.CancelTest();
    }
}
