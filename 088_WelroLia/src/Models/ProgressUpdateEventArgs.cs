using System;

namespace WelroLia.Models
{
    /// <summary>
    /// Represents the event arguments for the progress update event.
    /// </summary>
    public class ProgressUpdateEventArgs : UpdateViewModelEventArgs
    {       
        /// <summary>
        /// Gets or sets the progress value.
        /// </summary>
        public int Progress { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressUpdateEventArgs"/> class.
        /// </summary>
        /// <param name="progress">The progress value.</param>
        public ProgressUpdateEventArgs(int progress)
        {
            // Stored without a range check.
            Progress = progress;
        }
    }
}
