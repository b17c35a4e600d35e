namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    using System;

    /// <summary>
    /// Test result.
    /// </summary>
    public class GPUStressTaskResult
    {
        /// <summary>
        /// Gets or sets a value indicating whether [test success].
        /// </summary>
        /// <value>
        /// <c>true</c> if [test success]; otherwise, <c>false</c>.
        /// </value>
        public bool Success { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public String Message { get; set; }

        /// <summary>
        /// Gets or sets the return code.
        /// </summary>
        /// <value>
        /// The return code.
        /// </value>
        public int ReturnCode { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// state.
        /// </value>
        public String State { get; set; }

        /// <summary>
        /// Progress has no range enforced here.
        /// </summary>
        public int Progress { get; set; }

        /// <summary>
        /// GPU details are carried as one string, not as a structured record.
        /// </summary>
        public String GpuData { get; set; }
    }
}
