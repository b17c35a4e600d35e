/*
 * Extends a history record with a pass id and log formatting. One constructor copies the fields of
 * a base record and leaves PassID empty. ToLog writes each non-empty field as a "name = value"
 * line. The displayed subclass copies a HistoryRecord2 and clears FailureId when the error code
 * contains "fff" in any letter case.
 */
using System.Text;

namespace ToolFrameworkPackage
{
  public class HistoryRecord2 : HistoryRecord
  {
    public string PassID { get; set; }

    public HistoryRecord2() { }

    public HistoryRecord2(HistoryRecord o)
    {
      // Starts empty, so ToLog leaves out the PassID line for records converted this way.
      PassID = string.Empty;

      this.ApplicationStartTime = o.ApplicationStartTime;
      this.ErrorCode = o.ErrorCode;
      this.ExecutableVersion = o.ExecutableVersion;
      this.FailureId = o.FailureId;
      this.Id = o.Id;
      this.Instance = o.Instance;
      this.LogData = o.LogData;
      this.MetaData = o.MetaData;
      this.MetaDataType = o.MetaDataType;
      this.Result = o.Result;
      this.SessionData = o.SessionData;
      this.StartTime = o.StartTime;
      this.StopTime = o.StopTime;
      this.ToolName = o.ToolName;
      this.ToolVersion = o.ToolVersion;
    }


    public string ToLog()
    {
      var sb = new StringBuilder();

      sb.Append(LogField("TestVersion", this.ToolVersion));
      sb.Append(LogField("TestId", this.Id.ToString()));
      sb.Append(LogField("Instance", this.Instance));
      // The "s" format writes a sortable date-time with no time zone.
      sb.Append(LogField("StartTime", this.StartTime.ToString("s")));
      // Only hours, minutes and seconds are shown, so days are dropped: a 26-hour span prints as
      // 02:00:00.
      sb.Append(LogField("ExecutionDuration", this.ElapsedTime.ToString(@"hh\:mm\:ss")));
      sb.Append(LogField("Result", this.Result.ToString()));
      sb.Append(LogField("ErrorCode", this.ErrorCode));
      sb.Append(LogField("PassID", this.PassID));
      sb.Append(LogField("FailureId", this.FailureId));

      return sb.ToString();
    }

    private static string LogField(string name, string value)
    {
      // Returns empty when either the name or the value is null or empty, so unset fields drop out
      // of the log. For example, an ErrorCode of "" adds nothing.
      return string.IsNullOrEmpty(name) || string.IsNullOrEmpty(value) ? string.Empty : name + " = " + value + "\n";
    }
  }

  public class DisplayedHistoryRecord2 : HistoryRecord2
  {
    public DisplayedHistoryRecord2()
    {
    }

    public DisplayedHistoryRecord2(HistoryRecord2 record)
    {
      // PassID is copied here, unlike the HistoryRecord constructor, which resets it to empty.
      PassID = record.PassID;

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

      // A null error code becomes empty, so the ToLowerInvariant call below can't throw.
      this.ErrorCode = record.ErrorCode ?? "";
      // Case-insensitive substring test: an error code of "12FFF" clears FailureId, while "12FF"
      // keeps the copied FailureId.
      if (this.ErrorCode.ToLowerInvariant().Contains("fff"))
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
