namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Enums
{
    /// <summary>
    /// Calibration urgency, ordered from none to mandatory, so a numeric comparison ranks how
    /// pressing calibration is.
    /// </summary>
    public enum CalibrateStatus
    {
        /// <summary>
        /// Returned if the battery does not need to be calibrated.
        /// </summary>
        NotCalibrate = 0,

        /// <summary>
        /// Returned if the battery can be calibrated.
        /// </summary>
        CanCalibrate = 1,

        /// <summary>
        /// Returned if the battery is overdue for calibration, and the user must complete calibration now.
        /// </summary>
        MustCalibrate = 2,

        /// <summary>
        /// The battery needs calibrating (the battery logic test's view asks for it).
        /// </summary>
        Needed = MustCalibrate,

        /// <summary>
        /// Calibration has already been run.
        /// </summary>
        AlreadyExecuted = 3
    }
}
