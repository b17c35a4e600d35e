/*
 * Joins a base read once from GetText00 with GetText01 to form the offers endpoint, and exposes
 * the channel header value.
 */
using ApiStrings;

namespace Mastiff.Api
{
    public static class MastiffEndpoints
    {
        static string _baseURL = StringTable.GetText00();

        public static string GetMultiProductOffers_Endpoint
        {
            get => _baseURL + StringTable.GetText01();
        }

        public static string ChannelHeader => StringTable.GetText02();
    }
}
