/*
 * Gives the video module one shared logger and one result LogItem. The instance is created eagerly
 * by the static field initializer, and the private constructor means GetInstance always returns
 * that same object.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    using System;
    using App.Strings;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
    using IXVEVO.Vision.Utils.Logging;

    /// <summary> A video data. </summary>
    public class VideoData
    {
        public ILogger LogOut;
        public LogItem ResultItem;

        /// <summary> The module data. </summary>
        private static VideoData moduleData = new VideoData();

        /// <summary> Prevents a default instance of the <see cref="VideoData"/> class from being created.</summary>
        private VideoData()
        {
            // The logger is tagged with RtnCdCDXBLVideo.Code. CDXCmnData.GetInstance() must
            // already be usable when VideoData is first touched, because the next two lines read
            // from it.
            this.LogOut = new LoggerEngine(
                StringTable.GetText43(),
                Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.UtilitiesHelper.LogFileNamePath(),
                Ixvevo.Bridge.Client.BusinessLogic.VideoBL.RtnCdCDXBLVideo.Code);

            // The file name and severity are copied from the common logger once, at construction.
            // Later changes to the common logger's settings are not re-read here.
            this.LogOut.SetLogFileName(Ixvevo.Bridge.Client.BusinessLogic.CommonBL.CDXCmnData.GetInstance().LogOut.GetLogFileName());
            this.LogOut.SetLogSeverity((Int32)(Ixvevo.Bridge.Client.BusinessLogic.CommonBL.CDXCmnData.GetInstance().LogOut.SystemSeverityLevel()));
            this.ResultItem = new LogItem();
        }

        public static VideoData GetInstance()
        {
            return moduleData;
        }
    }
}
