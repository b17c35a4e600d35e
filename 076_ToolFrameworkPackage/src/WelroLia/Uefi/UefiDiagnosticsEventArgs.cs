/*
 * Holds the uefi state handed to callers in lowercase-named properties: GetUefiContext fills the
 * caller, criteria, version and trace, and the user-response and testlog fields keep their
 * defaults here.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelroLia.Uefi
{
    public class UefiDiagnosticsEventArgs
    {
        public string caller { get; set; }
        public bool userinputreceived { get; set; }
        public bool uefidiagnosticsmeetcriteria { get; set; }
        public bool pincyclemeetscriteria { get; set; }
        public bool fastbootmeetscriteria { get; set; }
        public bool bitlockermeetscriteria { get; set; }
        public string uefidiagnosticsversion { get; set; }
        public bool haspendingresult { get; set; }
        public bool uefidiagnosticscanrun { get; set; }
        public string trace { get; set; }
        public string testlog { get; set; }
        public bool useragreestoreboot { get; set; }
        public bool usercanceled { get; set; }
        /// <summary>
        /// Start empty rather than null, so readers get a usable value unless someone assigns null.
        /// </summary>
        public Dictionary<string, string> ceement { get; set; } = new Dictionary<string, string>();
        public string xml { get; set; } = "";
    }
}
