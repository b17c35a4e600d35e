/*
 * Carries the warranty details nested under a Product as plain JSON strings: state and status
 * codes, captions, coverage dates and remaining days. No field is parsed, so comparisons and date
 * math need conversion by the caller.
 */
using System.Text.Json.Serialization;

namespace Mastiff.Api.Models
{
    public class Warranty
    {
        [JsonPropertyName("warrantyState")]
        public string WarrantyState { get; set; }

        [JsonPropertyName("warrantyStatus")]
        public string WarrantyStatus { get; set; }

        [JsonPropertyName("warrantyStatusDetail")]
        public string WarrantyStatusDetail { get; set; }

        [JsonPropertyName("warrantyStatusCode")]
        public string WarrantyStatusCode { get; set; }

        [JsonPropertyName("warrantyCaption")]
        public string WarrantyCaption { get; set; }

        /// <summary>
        /// Start and end dates stay unparsed strings, so comparing or subtracting them needs
        /// parsing first.
        /// </summary>
        [JsonPropertyName("warrantyStartdate")]
        public string WarrantyStartdate { get; set; }

        [JsonPropertyName("warrantyEnddate")]
        public string WarrantyEnddate { get; set; }

        [JsonPropertyName("warrantyRemainingDays")]
        public string WarrantyRemainingDays { get; set; }

        [JsonPropertyName("warrantyTypeCode")]
        public string WarrantyTypeCode { get; set; }

        [JsonPropertyName("warrantyProductTypeCode")]
        public string WarrantyProductTypeCode { get; set; }

        [JsonPropertyName("warrantyCoveragePeriod")]
        public string WarrantyCoveragePeriod { get; set; }

        /// <summary>
        /// The keys differ in casing, "carepackStartDate" against "carepackEnddate", and with
        /// default options must match the incoming JSON exactly.
        /// </summary>
        [JsonPropertyName("carepackStartDate")]
        public string CarepackStartDate { get; set; }

        [JsonPropertyName("carepackEnddate")]
        public string CarepackEnddate { get; set; }
    }
}
