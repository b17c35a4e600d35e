using System.Collections.Generic;

namespace Interfaces
{
    //Please Do not change class or property names. 
    // Interface is used to serialize and deserialize Privacy Disclaimer
    //based on name, so changing these names may break existing features.
    public interface IPrivacyDisclaimer
    {
        string Level { get; set; }
        string Source { get; set; }
        /// <summary>
        /// A plain bool, so a record is either accepted or not, with no undecided value.
        /// </summary>
        bool Accepted { get; set; }
        IEnumerable<string> Comments { get; set; }
    }
}
