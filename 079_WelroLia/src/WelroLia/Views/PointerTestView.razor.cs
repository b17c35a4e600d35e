/*
 * Builds dump text describing pointer-test button click counts and forwards user input to the view
 * model. Each row builder chooses a two- or three-button layout from numButtons and fills each
 * slot with a fragment picked by that button's click count. Device handlers set the device type,
 * then the button count. Both click handlers pass the browser's mouse button number to
 * OnClickTest.
 */
using WelroLia.Models.Enums;
using WelroLia.ViewModels;
using Microsoft.AspNetCore.Components.Web;
using Resources;

namespace WelroLia.Views;

public partial class PointerTestView : ViewBase<PointerTestViewModel, CDXPointerTest>
{
    /// <summary>
    ///     Returns the text to dump for a single button counter, or the empty text when
    ///     there is no view model or the button has not been clicked.
    /// </summary>
    string GetButtonClickDumpText(PointingDeviceButtonEnum button)
    {
        // Without a view model, every slot in a row falls back to the zero-click fragment.
        if (ViewModel == null) return LazyStringTable.Text104();
        var clicks = ViewModel.GetClicksWithoutNotification(button);
        if (clicks == 0) return LazyStringTable.Text104();

        // A count of exactly one and a count of two or more map to different fragments.
        if (clicks == 1) return LazyStringTable.Text105();

        if (clicks > 1) return LazyStringTable.Text106();

        // Reached only by a count none of the checks above match, such as a negative one.
        return LazyStringTable.Text104();
    }

    /// <summary>
    ///     Builds the dump text for the click buttons row.
    /// </summary>
    string GetClickButtonsDumpText(int numButtons)
    {
        // Any count other than 2, including 3 or an unexpected value, takes the three-slot layout
        // below. Slots run right to left.
        if (numButtons == 2)
            return $"{LazyStringTable.Text107()}{GetButtonClickDumpText(PointingDeviceButtonEnum.Right)}{LazyStringTable.Text108()}{GetButtonClickDumpText(PointingDeviceButtonEnum.Left)}{LazyStringTable.Text109()}";

        return
            $"{LazyStringTable.Text110()}{GetButtonClickDumpText(PointingDeviceButtonEnum.Right)}{LazyStringTable.Text111()}{GetButtonClickDumpText(PointingDeviceButtonEnum.Center)}{LazyStringTable.Text112()}{GetButtonClickDumpText(PointingDeviceButtonEnum.Left)}{LazyStringTable.Text113()}";
    }

    /// <summary>
    ///     Builds the dump text for the visual click buttons row.
    /// </summary>
    string GetVisualClickButtonsDumpText(int numButtons)
    {
        // Same selection rule as the click buttons row, but with its own surrounding fragments.
        if (numButtons == 2)
            return
                $"{LazyStringTable.Text114()}{GetButtonClickDumpText(PointingDeviceButtonEnum.Right)}{LazyStringTable.Text115()}{GetButtonClickDumpText(PointingDeviceButtonEnum.Left)}{LazyStringTable.Text116()}";

        return
            $"{LazyStringTable.Text117()}{GetButtonClickDumpText(PointingDeviceButtonEnum.Right)}{LazyStringTable.Text118()}{GetButtonClickDumpText(PointingDeviceButtonEnum.Center)}{LazyStringTable.Text119()}{GetButtonClickDumpText(PointingDeviceButtonEnum.Left)}{LazyStringTable.Text120()}";
    }

    void OnCursorTestKeyUp(KeyboardEventArgs e)
    {
        // Keys other than the one from the string table are ignored.
        if (e.Key == LazyStringTable.Text173()) ViewModel.OnCursorTest();
    }

    void OnSelectMouse2Buttons()
    {
        ViewModel.OnSelectDevice(CursorDeviceTypes.Mouse);
        ViewModel.OnSelectNumButtons(2);
    }

    void OnSelectMouse3Buttons()
    {
        ViewModel.OnSelectDevice(CursorDeviceTypes.Mouse);
        ViewModel.OnSelectNumButtons(3);
    }

    void OnSelectTouchpad2Buttons()
    {
        ViewModel.OnSelectDevice(CursorDeviceTypes.Touchpad);
        ViewModel.OnSelectNumButtons(2);
    }

    void OnSelectTouchpad3Buttons()
    {
        ViewModel.OnSelectDevice(CursorDeviceTypes.Touchpad);
        ViewModel.OnSelectNumButtons(3);
    }

    void OnAggregatedClick(MouseEventArgs e)
    {
        // e.Button follows the DOM numbering: 0 is primary, 1 is middle and 2 is secondary.
        ViewModel.OnClickTest(e.Button);
    }

    void OnVisualClick(MouseEventArgs e)
    {
        // Shares the aggregated click path, so both surfaces feed the same counters.
        ViewModel.OnClickTest(e.Button);
    }
}
