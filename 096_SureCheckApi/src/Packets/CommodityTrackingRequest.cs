/*
 * Data classes that Newtonsoft.Json serializes into the commodity tracking request body and fills
 * from the reply. With no naming attributes, each property name, mixed casing included, becomes
 * the JSON key as written, so renaming a property changes the wire format.
 */
namespace SureCheckApi.Packets
{
    public class CommodityTrackingRequest
    {
        public int Session { get; set; }
        public string UseCase { get; set; }
        public string Context { get; set; }
        public string FromPage { get; set; }
        public bool BackNav { get; set; }
        public string LanguageCode { get; set; }
        public string UserState { get; set; }
        public string CallingSessionId { get; set; }
        public CommodityTrackingEntryGroup EntryGroup { get; set; }
    }

    /// <summary>
    /// Nested under EntryGroup, its values come from CommodityTracking's helpers and may be empty
    /// strings.
    /// </summary>
    public class CommodityTrackingEntryGroup
    {
        public string failureId { get; set; }
        public string productNo { get; set; }
        public string userCountryCode { get; set; }
        public string origin { get; set; }
        public string diagVersion { get; set; }
        public string OSversion { get; set; }
        public string OSBuild { get; set; }
        public string BCTNumber { get; set; }
    }

    public class CommodityTrackingResponse
    {
        public string Session { get; set; }
        public string Sequence { get; set; }
        public string Status { get; set; }
        public string ToPage { get; set; }
        /// <summary>
        /// Only url is read by the caller, and this stays null when the reply has no sections key.
        /// </summary>
        public System.Collections.Generic.IEnumerable<CommodityTrackingSection> sections { get; set; }
    }

    public class CommodityTrackingSection
    {
        public string cid { get; set; }
        public bool createCase { get; set; }
        public string title { get; set; }
        public string url { get; set; }
    }
}
