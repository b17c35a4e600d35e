using ZALRIRA.ApiClients.Methone.Models.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace ZALRIRA.ApiClients.Methone.Models
{
    /// <summary>
    /// Represents an entitlement (warranty) item
    /// </summary>
    public class Entitlement : System.ICloneable
    {
        /// <summary>
        /// Status of entitlement
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? Status { get; set; }
        /// <summary>
        /// Status Code
        /// </summary> 
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public ObligationStatusCode StatusCode { get; set; }
        /// <summary>
        /// Warranty Number. Represents order in which to apply warranty level upgrade (lowest first).
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public long? WarrantyType { get; set; }
        /// <summary>
        /// Service Type; Identifies the level of service. e.g: 1C6, WNB, 927, 3C8.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? ServiceType { get; set; }
        /// <summary>
        /// End/Expiry date for the entitlement
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public System.DateTime? WarrantyEndDate { get; set; }
        /// <summary>
        /// Start date for the entitlement
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public System.DateTime? WarrantyStartDate { get; set; }
        /// <summary>
        /// Description of the warranty (same as service type)
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? Caption { get; set; }
        /// <summary>
        /// Describes the level of services detailed by the service type
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? WarrantyTypeDescription { get; set; }
        /// <summary>
        /// Returns Service Level to further break down the service type in key/value pair format
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public Dictionary<string, string>? ServiceLevel { get; set; }
        /// <summary>
        /// Returns Deliverables to detail the warranty in key/value pair format
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public Dictionary<string, string>? Deliverables { get; set; }


        /// <summary>
        /// Returns a copy of the entitlement with its own copies of the service level and deliverables
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field, so the scalar values and strings are shared as
            // is, and the dictionary references still point at this instance's dictionaries until
            // they are replaced below.
            var clone = (Entitlement)MemberwiseClone();
            // A fresh dictionary is built so edits to the clone's service level never reach the
            // original; a null stays null, and the new dictionary uses the default string
            // comparer, whatever comparer the source had.
            clone.ServiceLevel = ServiceLevel?.ToDictionary(k => k.Key, v => v.Value);
            // Deliverables get the same treatment: each key and value is copied into a new
            // dictionary, and an empty source yields an empty dictionary rather than null.
            clone.Deliverables = Deliverables?.ToDictionary(k => k.Key, v => v.Value);
            return clone;
        }
    }
}
