/*
 * Exposes remaining battery charge as a rounded whole percent.
 */
using System;
using System.Windows.Forms;

namespace WelroLia
{
    public class BatteryStatus
    {
        /// <summary>
        /// The fraction is scaled to a percent and rounded, e.g. 0.457 becomes 45.7, then 46.
        /// </summary>
        public double PercentChargeRemaining { get { return Math.Round((double)(SystemInformation.PowerStatus.BatteryLifePercent * 100f)); } }
    }
}
