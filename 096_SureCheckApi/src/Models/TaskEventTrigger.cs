namespace SureCheckApi.Models
{
    /// <summary>
    /// Adds a log, a source and an event ID; EventId is nullable, so it can be left unset.
    /// </summary>
    public class TaskEventTrigger : TaskTrigger
    {
        public string Log { get; set; }
        public string Source { get; set; }
        public int? EventId { get; set; }
    }
}
