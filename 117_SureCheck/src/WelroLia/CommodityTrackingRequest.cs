/*
 * These plain data classes are what Newtonsoft.Json writes as the commodity tracking request body
 * and reads back from the reply. Property names serialize exactly as written, so the lower-case
 * and mixed-case names are the field names on the wire.
 */
namespace WelroLia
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
    /// This is nested as EntryGroup. CommodityTracking sets all eight fields, using empty strings
    /// when a country code or CT number is unavailable.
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
        public System.Collections.Generic.IEnumerable<CommodityTrackingSection> sections { get; set; }
    }

    /// <summary>
    /// Of these fields, GetSectionUrls reads only url.
    /// </summary>
    public class CommodityTrackingSection
    {
        public string cid { get; set; }
        public bool createCase { get; set; }
        public string title { get; set; }
        public string url { get; set; }
    }
}
