/*
 * Declares three asynchronous offer lookups, each taking a GetOfferRequest and returning a
 * GetOfferResponse task.
 */
using System.Threading.Tasks;
using Mastiff.Api.Models;

namespace Mastiff.Api.Models.Abstract;

public interface IMastiffClient
{
    Task<GetOfferResponse> GetOffers(GetOfferRequest request);
    Task<GetOfferResponse> GetOffersForCards(GetOfferRequest request);
    Task<GetOfferResponse> GetOffersUnfiltered(GetOfferRequest request);
}
