/*
 * Copies a HistoryRecord for display, turning a missing error code into an empty string and
 * blanking the failure id for certain error codes.
 */
namespace ToolFrameworkPackage
{
    public class DisplayedHistoryRecord : HistoryRecord
    {
        public DisplayedHistoryRecord( HistoryRecord record )
        {
            this.ApplicationStartTime = record.ApplicationStartTime;
            this.Id = record.Id;
            this.Instance = record.Instance;
            this.LogData = record.LogData;
            this.MetaData = record.MetaData;
            this.MetaDataType = record.MetaDataType;
            this.Result = record.Result;
            this.SessionData = record.SessionData;
            this.StartTime = record.StartTime;
            this.StopTime = record.StopTime;
            this.ToolName = record.ToolName;
            this.ToolVersion = record.ToolVersion;
            this.ExecutableVersion = record.ExecutableVersion;
            this.ErrorCode = record.ErrorCode ?? "";
			// The match ignores case, so "FFF" or "fff" anywhere in the code clears FailureId.
			// ErrorCode was defaulted to "" above, so this call cannot hit null.
			if ( this.ErrorCode.ToLowerInvariant().Contains("fff") )
			{
				this.FailureId = "";
			}
			else
			{
				this.FailureId = record.FailureId;
			}
        }
    }
}
