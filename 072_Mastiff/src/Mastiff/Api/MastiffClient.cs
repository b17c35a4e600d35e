/*
 * Posts an offers request as JSON to the offers endpoint and deserializes the reply, then
 * optionally drops offers that lack required fields. GetOffers and GetOffersForCards both go
 * through GetOffersUnfiltered and differ only in which filter runs on the returned array. A null
 * response or a null offer list passes through unfiltered.
 */
using Mastiff.Api.Models;
using Mastiff.Api.Models.Abstract;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Mastiff.Api.Helpers;
using ApiStrings;
using ZALRIRA.ApiClients.BelraRo.Models;
using ZALRIRA.ApiClients.Models.Abstract;

namespace Mastiff.Api
{
    public class MastiffClient : IMastiffClient
    {
        /// <summary>
        /// The settings' ApiBaseAddress; when set, requests go to that host instead of the built-in
        /// one (a run or test on this machine points it at the local stand-in).
        /// </summary>
        private readonly string _apiBaseAddress;

        /// <summary>
        /// With this constructor _apiBaseAddress stays null, so requests go to the MastiffEndpoints
        /// address as is.
        /// </summary>
        public MastiffClient()
        {

        }

        public MastiffClient(ApiClientSettings<IApiClient> settings) : this()
        {
            _apiBaseAddress = settings.ApiBaseAddress;
        }

        public async Task<GetOfferResponse> GetOffers(GetOfferRequest request)
        {
            var offersResponse = await GetOffersUnfiltered(request);
            if (offersResponse != null && offersResponse.Offers?.Offer != null)
            {
                offersResponse.Offers.Offer = FilterOffersWithEmptyValues(offersResponse.Offers.Offer); // Filtering out the offers with empty mandatory values.
            }
            
            return offersResponse;
        }

        /// <summary>
        /// Runs the empty-value filter first, then additionally requires a title and an absolute
        /// http or https image URL.
        /// </summary>
        public async Task<GetOfferResponse> GetOffersForCards(GetOfferRequest request)
        {
            var response = await GetOffersUnfiltered(request);
            if (response != null && response.Offers?.Offer != null)
            {
                response.Offers.Offer = FilterCardOffers(response.Offers.Offer);
            }

            return response;
        }

        public async Task<GetOfferResponse> GetOffersUnfiltered(GetOfferRequest request)
        {
            GetOfferResponse offerResponse = null;

            // A new HttpClient is created and disposed on every call, so no headers carry over
            // between requests.
            using (var httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Add(StringTable.GetText78(), MastiffEndpoints.ChannelHeader);
                // Null request properties are omitted from the JSON instead of being sent as null.
                var content = new StringContent(
                    JsonSerializer.Serialize(request, new JsonSerializerOptions
                    {
                        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
                    }),
                    Encoding.UTF8,
                    StringTable.GetText79());

                var endpoint = MastiffEndpoints.GetMultiProductOffers_Endpoint;
                if (!string.IsNullOrWhiteSpace(_apiBaseAddress))
                {
                    // Scheme, host and port come from the base address, while path and query come
                    // from the built-in endpoint. Because that path starts with a slash, it
                    // replaces any path in the base address. If either string is not a valid
                    // absolute URI, the Uri constructor throws UriFormatException.
                    endpoint = new System.Uri(new System.Uri(_apiBaseAddress), new System.Uri(endpoint).PathAndQuery).ToString();
                }

                var response = await httpClient.PostAsync(endpoint, content);
                var responseBody = await response.Content.ReadAsStringAsync();

                // Any status other than 200 returns null rather than throwing.
                if (response.StatusCode == System.Net.HttpStatusCode.OK && responseBody != null)
                {
                    offerResponse = JsonSerializer.Deserialize<GetOfferResponse>(
                        responseBody);
                }
            }

            return offerResponse;
        } 
        
        /// <summary>
        /// Keeps, in their original order, offers whose Category, DisplayButtonText and
        /// DisplayButtonURL are all non-blank.
        /// </summary>
        private MastiffOffer[] FilterOffersWithEmptyValues(MastiffOffer[] offers)
        {
            return offers.Where(
                o => !string.IsNullOrWhiteSpace(o.Category)
                && !string.IsNullOrWhiteSpace(o.DisplayButtonText)
                && !string.IsNullOrWhiteSpace(o.DisplayButtonURL)
            ).ToArray();
        }

        private MastiffOffer[] FilterCardOffers(MastiffOffer[] offers)
        {
            return FilterOffersWithEmptyValues(offers).Where(
                o => !string.IsNullOrWhiteSpace(o.DisplayTitle)
                && !string.IsNullOrWhiteSpace(o.ImageURL)
                && MastiffUrlHelper.IsValidHttpUrl(o.ImageURL)
            ).ToArray();
        }
    }
}
