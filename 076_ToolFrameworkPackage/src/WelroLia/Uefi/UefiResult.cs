/*
 * Reads the outcome of one staged run from the system partition during construction, given the
 * staging time. The trace keeps the log lines from that time up to the first exit line, and
 * Element is the first history element dated after it. Only StagingTime and Element are
 * serialized, because serialization is opt-in. The attribute properties look up named attribute
 * nodes under Element, and SequenceId needs a non-null Element that carries sequence-id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using ToolFrameworkPackage;

namespace WelroLia.Uefi
{
    [Newtonsoft.Json.JsonObject(Newtonsoft.Json.MemberSerialization.OptIn)]
    public class UefiResult
    {
        [JsonProperty]
        public System.DateTime StagingTime { get; private set; }
        public List<string> Trace { get; private set; } = new List<string>();
        public string SequenceId { get { return this.Element.Attribute("sequence-id").Value; } }
        public string a0 { get { return GetAttribute("a0"); } }
        public string d0 { get { return GetAttribute("d0"); } }
        public string p0 { get { return GetAttribute("p0"); } }
        public string p1 { get { return GetAttribute("p1"); } }
        public string p2 { get { return GetAttribute("p2"); } }
        [JsonProperty]
        public XElement Element { get; set; }

        public UefiResult(SystemMountPoint efi, DateTime stagingTime)
        {
            this.StagingTime = stagingTime;
            this.Trace = this.ReadTrace(efi, stagingTime);
            this.Element = this.GetCeementElement(efi, stagingTime);
        }

        /// <summary>
        /// Same filtering as ReadTrace, but it pairs each kept line's parsed time with the text
        /// after the 19-character stamp, trimmed of spaces.
        /// </summary>
        List<KeyValuePair<System.DateTime, string>> InstrumentTrace(SystemMountPoint efi, DateTime staging)
        {
            List<KeyValuePair<System.DateTime, string>> trace = new List<KeyValuePair<DateTime, string>>();

            if (!efi.FileExists(DiagnosticsManager.UEFI_TRACE_FILE))
            {
                return trace;
            }

            // formatted values are: 2021-03-02 08:01:27 Launching ...
            var pattern = "2021-03-02 08:01:27".Length;// 19 chars
            var lines = efi.ReadAllLines(DiagnosticsManager.UEFI_TRACE_FILE);
            foreach (var l in lines)
            {
                var dt = DateTime.Parse(l.Substring(0, pattern));
                if (dt < staging)
                {
                    continue;
                }

                var msg = l.Substring(pattern).Trim(' ');
                trace.Add(new KeyValuePair<DateTime, string>(dt, msg));
                if (msg.Contains("Exiting System Diagnostics"))
                {
                    break;
                }

            }
            return trace;
        }

        List<string> ReadTrace(SystemMountPoint efi, DateTime staging)
        {
            List<string> trace = new List<string>();

            if(!efi.FileExists(DiagnosticsManager.UEFI_TRACE_FILE))
            {
                return trace;
            }

            // formatted values are: 2021-03-02 08:01:27 Launching ...
            var pattern = "2021-03-02 08:01:27".Length;// 19 chars
            var lines = efi.ReadAllLines(DiagnosticsManager.UEFI_TRACE_FILE);
            foreach(var l in lines)
            {
                // Each line must start with a 19-character timestamp that DateTime.Parse accepts,
                // or Parse throws and construction fails.
                var dt = DateTime.Parse(l.Substring(0, pattern));
                // Lines stamped before staging are skipped. For example, if staging was at
                // 08:00:00, a line at 07:59:59 is dropped and one at 08:01:27 is kept; reading
                // stops after the first kept exit line, so later runs in the log are left out.
                if( dt < staging )
                {
                    continue;
                }
                trace.Add(l);
                if (l.Contains("Exiting System Diagnostics"))
                {
                    break;
                }

            }
            return trace;
        }

        /// <summary>
        /// Returns the value of the first attribute node, in document order, whose name matches
        /// exactly (case-sensitive); returns an empty string when none matches.
        /// </summary>
        string GetAttribute(XElement e, string name)
        {
            foreach (var d in e.Descendants("attribute"))
            {
                var n = d.Attribute("name").Value;
                if (n.Equals(name))
                {
                    return d.Attribute("value").Value;
                }
            }
            return "";
        }

        string GetAttribute(string name)
        {
            return GetAttribute(this.Element, name);
        }

        // Ceement elements are sorted in the order they appear in ceement file.
        List<KeyValuePair<DateTime, XElement>> ReadCeementElements(SystemMountPoint efi)
        {
            // Elements whose p0 attribute does not parse as a date are dropped, and the rest keep
            // file order, which GetCeementElement relies on.
            List<KeyValuePair<DateTime, XElement>> ceementElements = new List<KeyValuePair<DateTime, XElement>>();
            if (!efi.FileExists(DiagnosticsManager.UEFI_CEEMENT_FILE))
            {
                return ceementElements;
            }

            var contents = efi.ReadAllText(DiagnosticsManager.UEFI_CEEMENT_FILE);

            XDocument doc = XDocument.Parse(contents);
            IEnumerable<XElement> elements = doc.Descendants("element");
            foreach (XElement e in elements)
            {
                string p0 = GetAttribute(e, "p0");
                DateTime dt = DateTime.MaxValue;
                if( DateTime.TryParse(p0, out dt) )
                {
                    ceementElements.Add(new KeyValuePair<System.DateTime, XElement>(dt, e));
                }

            }
            return ceementElements;
        }
        /// <summary>
        /// Returns the first element in file order whose date is strictly after staging, or null.
        /// For example, if staging was at 08:00 and the elements are dated 07:30, 08:20 and 09:10,
        /// the 08:20 element is chosen.
        /// </summary>
        public XElement GetCeementElement(SystemMountPoint efi, System.DateTime staging)
        {
            XElement ceement = null;
            var ceementElements = this.ReadCeementElements(efi);
            if(ceementElements.Count() == 0)
            {
                return ceement;
            }

            // get the first element for which uefistagingtime > stagingtime.
            for (int i = 0; i < ceementElements.Count(); i++)
            {
                DateTime k = ceementElements.ElementAt(i).Key;
                if (k > staging)
                {
                    ceement = ceementElements.ElementAt(i).Value;
                    break;
                }
            }

            return ceement;
        }
    }
}
