namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    using System;

    public class GPUStressTestInput
    {
        /// <summary>
        /// Gets or sets the GPU graphics name.
        /// </summary>
        /// <value>
        /// The GPU graphics name.
        /// </value>
        public String graphicsName { get; set; } = String.Empty;

        /// <summary>
        /// No bounds are checked here, so zero or negative values reach the test as given.
        /// </summary>
        public int stressSeconds { get; set; }

        public bool displayWindow { get; set; }
    }
}
