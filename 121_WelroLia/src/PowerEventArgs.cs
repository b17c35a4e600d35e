/*
 * Event payload carrying power-source state, drain progress and threshold flags, plus the choices
 * the user made in the UI.
 */
using System;

namespace WelroLia
{
    public class PowerEventArgs : EventArgs
    {
        public bool AcConnected { get; set; }
        public double PercentComplete { get; set; }
        public bool IsRunning { get; set; }
        public bool MaximizePower { get; set; }
        public bool ShutdownThreshold { get; set; }
        public bool PromptConsentThreshold { get; set; }
        public bool UserAcknowledged { get; set; }
        public bool DisclaimerAgreementThreshold { get; set; }
        public bool UserCanceled { get; set; }

        /// <summary>
        /// Copies only the three user-controlled flags from the UI's instance; state and threshold
        /// flags keep their own values.
        /// </summary>
        public void SyncWithUi(PowerEventArgs uiArgs)
        {
            this.MaximizePower = uiArgs.MaximizePower;
            this.UserAcknowledged = uiArgs.UserAcknowledged;
            this.UserCanceled = uiArgs.UserCanceled;
        }

    }
}
