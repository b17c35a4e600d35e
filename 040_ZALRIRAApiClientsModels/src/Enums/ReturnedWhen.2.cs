namespace ZALRIRA.ApiClients.Models.Enums
{
    /// <summary>
    /// Defines whether a field is returned for a model
    /// </summary>
    public enum ReturnedWhen
    {
        /// <summary>
        /// Value zero, so an attribute without When set means Always.
        /// </summary>
        Always,
        Never
    }
}
