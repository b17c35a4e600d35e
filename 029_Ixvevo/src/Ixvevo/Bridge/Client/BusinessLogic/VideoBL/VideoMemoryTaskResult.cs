namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    using System;
    using App.Strings;

    /// <summary>
    /// Test result.
    /// </summary>
    public class VideoMemoryTaskResult
    {
        /// <summary>
        /// Gets or sets a value indicating whether [test success].
        /// </summary>
        public Boolean Success { get; set; }

        /// <summary>
        /// Gets or sets the return code.
        /// </summary>
        public int ReturnCode { get; set; }

        /// <summary>
        /// Gets or sets the return log message.
        /// </summary>
        public String ReturnLogMessage { get; set; } = StringTable.GetText44();

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public String Message { get; set; } = StringTable.GetText44();

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        public String State { get; set; } = StringTable.GetText44();

        /// <summary>
        /// Gets or sets the progress.
        /// </summary>
        public int Progress { get; set; }

        /// <summary>
        /// Gets or sets the video data.
        /// </summary>
        public VideoMemoryVideoData VideoData { get; set; } = new VideoMemoryVideoData( );
    }
}
