/*
 * Declares offer handling: it holds the current offer request, response, country code and loading
 * flag, loads offers, reports whether offers exist, and finds offers by section name or by test
 * result item. It also sends an accepted-offer request by offer name, and exposes an OffersChanged
 * event alongside a NotifyOffersChanged method.
 */
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using Mastiff.Api.Models;

namespace ZALRIRA.SharedLib.Interfaces.Services;

public interface IRelatedProductsService
{
    GetOfferResponse OfferResponse { get; set; }
    GetOfferRequest OfferRequest { get; set; }
    string CountryCode { get; set; }
    bool IsLoadingOffers { get; set; }

    bool ContainsOffers();

    event EventHandler? OffersChanged;

    Task SendOfferAcceptedRequestAsync(string offerName);
    /// <summary>
    /// isForTestResults selects the offers for test results over the page offers; the parameterless
    /// overload below passes false.
    /// </summary>
    Task<GetOfferResponse?> LoadOffersAsync(bool isForTestResults);
    /// <summary>
    /// The page offers (not those for test results), as the Commercial layout loads them.
    /// </summary>
    Task<GetOfferResponse?> LoadOffersAsync() => LoadOffersAsync(false);
    Task<GetOfferResponse?> LoadOffersFullRefreshAsync();
    bool IsLatestTestFailure(TestResultItem testResultItem);
    List<MastiffOffer> GetOffersBySectionName(string sectionName);
    List<MastiffOffer> GetCardOffersBySectionName(string sectionName);
    MastiffOffer? GetOfferByTestResultItem(TestResultItem testResultItem);

    void NotifyOffersChanged();
}
