/*
 * Data holder for a product registration in which three strings must be set.
 */
namespace ZALRIRA.ApiClients.Methone.Models
{
    public class ProductRegistrationRequest
    {
        public required string NickName { get; set; }
        public required string SerialNumber { get; set; }
        public required string ProductNumber { get; set; }
        /// <summary>
        /// The only member that may be left null.
        /// </summary>
        public string? CountryOfPurchase { get; set; }
    }
}
