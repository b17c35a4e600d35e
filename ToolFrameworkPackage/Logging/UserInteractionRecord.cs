namespace ToolFrameworkPackage.LogRecordModels
{
    /// <summary>
    /// One recorded user interaction of a user journey (EventLoggerInstanceId.UserJourneyRecord);
    /// the UI adds where it happened (ZALRIRA.SharedLib UserInteractionItem).
    /// </summary>
    public class UserInteractionRecord
    {
    }
}
