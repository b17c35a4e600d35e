using System.Collections.Generic;
using Interfaces;

namespace SureCheckComServer.Packets
{
    /// <summary>
    /// The privacy disclaimer answer as the UI sends it.
    /// </summary>
    public class PrivacyDisclaimer : IPrivacyDisclaimer
    {
        public string Level { get; set; }

        public string Source { get; set; }

        public bool Accepted { get; set; }

        public IEnumerable<string> Comments { get; set; }
    }
}
