/*
 * Carries one read-only integer percentage as event data for progress notifications.
 */
using System;

namespace WelroLia
{
    public class GPUStressProgressEventArgs : EventArgs
    {
        public int Percentage { get; }

        public GPUStressProgressEventArgs(int percentage)
        {
            // Stored as given; no range check is applied.
            this.Percentage = percentage;
        }
    }
}
