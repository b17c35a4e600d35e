namespace SureCheckApi.Models
{
    /// <summary>
    /// Holds the same two AC fields as ACPowerResultMetadataModel, without the shared metadata
    /// base.
    /// </summary>
    public class AcAdapterData
    {
        public string ACAdapterStatus { get; set; }
        public ACPowerEventArgsModel ACPowerState { get; set; }
    } 
}
