namespace SureCheckApi.Models
{
    /// <summary>
    /// Adds an adapter status string and the AC power state object to the shared result metadata.
    /// </summary>
    public class ACPowerResultMetadataModel : ResultMetaDataModel
    {
        public string ACAdapterStatus { get; set; }

        public ACPowerEventArgsModel ACPowerState { get; set; }
    }
}
