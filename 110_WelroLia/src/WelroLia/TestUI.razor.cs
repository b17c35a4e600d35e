/*
 * Code-behind for a Razor component that drives a pointer test through the test's view model. On
 * initialization it hands the test to the view model and subscribes to PropertyChanged so that
 * every view-model change re-renders the component. The event handlers forward cursor, click, key,
 * device-selection, cancel and finish actions to the view model. The formatting helpers build HTML
 * fragments that show per-button click counts.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;



namespace WelroLia;

public partial class TestUI : OwningComponentBase
{
    [Parameter] public BlazorPointerTest Test { get; set; }

    public PointerViewModel ViewModel => Test?.ViewModel;

    protected override void OnInitialized()
    {
        try
        {
            // Returning here skips the subscription, so the component is never re-rendered by
            // view-model changes.
            if (Test == null || ViewModel == null)
            {
                Console.WriteLine("BlazorPointerUI: Test or ViewModel is null");
                return;
            }

            ViewModel.Initialize(Test);

            ViewModel.PropertyChanged += async (sender, e) =>
            {
                try
                {
                    // Going through InvokeAsync runs StateHasChanged on the component's
                    // dispatcher, so the event may be raised from any thread.
                    await InvokeAsync(StateHasChanged);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"PointerTest StateHasChanged error: {ex.Message}");
                }
            };
        }
        catch (Exception ex)
        {
            Console.WriteLine($"BlazorPointerUI OnInitialized Error: {ex.Message}");
        }
    }

    private void OnCursorTest()
    {
        ViewModel?.OnCursorTest();
    }

    private void OnClickTest(MouseEventArgs e)
    {
        // The DOM button number is passed on as is: 0 for left, 1 for middle, 2 for right.
        ViewModel?.OnClickTest((int)e.Button);
    }

    private void OnKeyboard(KeyboardEventArgs e)
    {
        // Only a lowercase "x" matches, so Shift+X does not start the cursor test.
        if (e.Key == "x")
            OnCursorTest();
    }

    private void OnDeviceButtonSelected(string device, int numButtons)
    {
        if (ViewModel == null) return;
        // The device is selected before the button count.
        ViewModel.OnSelectDevice(device);
        ViewModel.OnSelectNumButtons(numButtons);
    }

    private void OnCanceled()
    {
        ViewModel?.CancelTest();
    }

    private void OnFinished()
    {
        ViewModel?.FinishTest();
        InvokeAsync(StateHasChanged);
    }


    private string GetButCountStr(string button)
    {
        if (ViewModel == null) return "0";
        // The count is not returned but read from LastClickCount right after this call.
        ViewModel.GetClicksWithoutNotification(button);
        int count = ViewModel.LastClickCount;
        // Negative counts also show "0"; for example, 1 gives "1" and 5 gives "2+".
        return count == 0 ? "0" : count == 1 ? "1" : count >= 2 ? "2+" : "0";
    }

    private string FormatDeviceText(int numButtons)
    {
        // Any value other than 2 produces the three-button text.
        return numButtons == 2
            ? $"<strong>{GetButCountStr("LEFT")}</strong> Left- / <strong>{GetButCountStr("RIGHT")}</strong> Right- Clicks"
            : $"<strong>{GetButCountStr("LEFT")}</strong> Left- / <strong>{GetButCountStr("RIGHT")}</strong> Right- / <strong>{GetButCountStr("MIDDLE")}</strong> Middle-Clicks";
    }

    private string FormatConfigButtonText(int numButtons)
    {
        return numButtons == 2
            ? $"<strong>{GetButCountStr("LEFT")}</strong> Left- and <strong>{GetButCountStr("RIGHT")}</strong> Right-Click"
            : $"<strong>{GetButCountStr("LEFT")}</strong> Left- , <strong>{GetButCountStr("RIGHT")}</strong> Right- and <strong>{GetButCountStr("MIDDLE")}</strong> Middle-Click";
    }
}
