/*
 * Runs the CDM tool only to read its version. It takes the text after the colon of a line
 * containing "Version", passes " - c" as arguments, shows no window and provides no result
 * metadata. Both log assertions always pass.
 */
using System;

namespace ToolFrameworkPackage
{
    public class CdmToolVersion: CdmToolWrapperBase
    {
        /// <summary>
        /// With null metadata, the base ExExecute adds nothing to LogData.
        /// </summary>
        protected override IResultMetaData ResultMetaData => null;
        public override bool ExPostInstall()
        {
            return true;
        }

        public override bool ExPreInstall()
        {
            return true;
        }

        public override void OutputDataReceived(string data)
        {
            if(data != null && data.Contains("Version"))
            {
                try
                {
                    // "Version: 1.2.3, build 4" gives "1.2.3". A line without a colon throws here,
                    // and the error is reported together with the program name.
                    toolVersion = data.Split(':')[1].Split(',')[0].Trim();
                }
                catch (Exception ex)
                {
                    FireExceptionRaised(ex.Message + " Failed to retrieve version of " + DefaultProgramName, ex.StackTrace);
                    return;
                }
            }
        }

        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            return " - c";
        }

        public override string Description => "Retrieves tool version";

        public override bool ShowToolWindow => false;

        public override bool LogFileAssertPrecondition(string logData) => true;

        public override bool LogFileAssert(string logData) => true;
    }
}
