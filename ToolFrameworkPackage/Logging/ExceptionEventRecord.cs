namespace ToolFrameworkPackage.LogRecordModels
{
    /// <summary>
    /// An application fault written to the event log: the history fields of the failing step plus
    /// the module (assembly) the fault came from.
    /// </summary>
    public class ExceptionEventRecord : HistoryRecord
    {
        public string FaultingModule { get; set; } = string.Empty;
    }
}
