using System.Collections.Generic;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;

namespace WelroLia.Models
{
    /// <summary>
    /// Represents the event arguments for the battery logic test update event.
    /// </summary>
    public class BatteryLogicTestEventArgs : UpdateViewModelEventArgs
    {
        /// <summary> Gets or sets the UI event associated with this update.</summary>
        public UIEvent UIEvent { get; set; }

        /// <summary>
        /// Gets or sets the list of battery data information associated with this update.
        /// </summary>
        public List<CDXBatteryData> BatteryDataInfos { get; set; } = new List<CDXBatteryData>();

        /// <summary> Gets a flag indicating whether the tool can enter calibration.</summary>
        public bool CanCalibrate { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BatteryLogicTestEventArgs"/> class.
        /// </summary>
        /// <param name="uiEvent">The UI event associated with this update.</param>
        /// <param name="batteryDatas">The list of battery data information.</param>
        /// <param name="canCalibrate">A flag indicating whether the tool can enter calibration.</param>
        public BatteryLogicTestEventArgs(UIEvent uiEvent, List<CDXBatteryData> batteryDatas, bool canCalibrate)
        {
            // This overload sets all three values that the view model reads.
            UIEvent = uiEvent;
            // Stored as passed, so null reaches the view model as null.
            BatteryDataInfos = batteryDatas;
            CanCalibrate = canCalibrate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BatteryLogicTestEventArgs"/> class.
        /// </summary>
        /// <param name="uiEvent">The UI event associated with this update.</param>
        /// <param name="cDXBatteryDatas">The list of battery data information.</param>
        public BatteryLogicTestEventArgs(UIEvent uiEvent, List<CDXBatteryData> cDXBatteryDatas)
        {
            // CanCalibrate keeps its default of false with this overload.
            UIEvent = uiEvent;
            // A null list keeps the empty list from the initializer, so the view model never
            // receives null from this overload.
            BatteryDataInfos = cDXBatteryDatas ?? BatteryDataInfos;
        }
    }
}
