/*
 * Plain data holder for device and product details, with no logic of its own; every property is
 * publicly settable.
 */
using System.Collections.Generic;

namespace ZALRIRA.ApiClients.Methone.Models
{
    public class DeviceInfoResponse
    {
        /// <summary>
        /// May be null as well as empty, so check it before enumerating the faults.
        /// </summary>
        public List<FaultItem>? FaultItemList { get; set; }
        public string? ProductName { get; set; }
        public string? ProductNumber { get; set; }
        public string? ImageLink { get; set; }
        public string? ImageLinkCF { get; set; }
        /// <summary>
        /// Non-nullable, like ProductType: left unset it reads 0, not null, so a missing value
        /// can't be told apart from zero.
        /// </summary>
        public int ImageSize { get; set; }
        public int ProductType { get; set; }
        public string? ProductNameOID { get; set; }
        public string? ProductSeriesOID { get; set; }
        public string? ProductBigSeriesOID { get; set; }
        public string? ProductLineCode { get; set; }
        public string? ProductAudience { get; set; }
        public string? ProductNumberOID { get; set; }
        public string? ProductSeriesName { get; set; }
    }
}
