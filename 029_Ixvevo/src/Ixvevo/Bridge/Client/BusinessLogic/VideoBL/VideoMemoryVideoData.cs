/*
 * Plain holder for one adapter's display settings and setup outcome. Its strings start as
 * GetText44 rather than null, the numbers start at 0, and SetupSuccess starts false.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    using System;
    using App.Strings;

    /// <summary>
    /// Video memory characteristics.
    /// </summary>
    public class VideoMemoryVideoData
    {
        public String AdapterName { get; set; } = StringTable.GetText44();
        public String AdapterString { get; set; } = StringTable.GetText44();
        public String DUID { get; set; } = StringTable.GetText44();
        public int ResolutionWidth { get; set; }
        public int ResolutionHeight { get; set; }
        public int BitsPerPixel { get; set; }
        public int RefreshRate { get; set; }
        public Boolean SetupSuccess { get; set; }
        /// <summary>
        /// Int64 here, unlike the int ReturnCode on the task result types.
        /// </summary>
        public Int64 TestReturnCode { get; set; }
    }
}
