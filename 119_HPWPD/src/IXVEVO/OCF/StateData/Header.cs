/*
 * Holds the session fields that a StateDataHandler fills once in its constructor and copies into
 * every StateDataHeader it sends.
 */
namespace IXVEVO.OCF.StateData
{
    internal class Header
    {
        public string SessionId { get; set; }
        public string Source { get; set; }
        public string CountryCode { get; set; }
        public string LanguageCode { get; set; }
        public string Version { get; set; }
        public int TimeOut { get; set; }

        public string Context { get; set; }
    }
}
