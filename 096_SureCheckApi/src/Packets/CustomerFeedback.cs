/*
 * Serializes a feedback record into a query-style string of escaped key-value pairs, skipping
 * empty fields. FeedbackService appends this string to its request URL.
 */
using System;
using System.Collections.Generic;

namespace SureCheckApi.Packets;
public class CustomerFeedback
{
    public string SessionId;
    public string UUID;
    public string Dordalio;
    public string LP;
    public string OS;
    public string Pn;
    public string Pl;
    public string Pname;
    public string Mfr;
    public string Cc;
    public string Lc;
    public string MainR;
    public string SubR;
    public string Reason;
    public string Context;
    public string Comments;
    public string Fusion;
    public string cf;
    public string appVer;
    public string subcontext;
    public string Send;
    public string Dt;
    public string end;

    /// <summary>
    /// Pairs are emitted in this fixed order and joined with one separator. Only these nineteen
    /// fields are written, so cf, Send, Dt and end never appear. When every field is empty, the
    /// result is an empty string.
    /// </summary>
    public override string ToString()
    {
        List<string> list = new List<string>();

        AddIfNotEmpty(list, obfuscator.ce.aD(), SessionId);
        AddIfNotEmpty(list, obfuscator.ce.ad(), UUID);
        AddIfNotEmpty(list, obfuscator.ce.aE(), Dordalio);
        AddIfNotEmpty(list, obfuscator.ce.ae(), LP);
        AddIfNotEmpty(list, obfuscator.ce.aF(), OS);
        AddIfNotEmpty(list, obfuscator.ce.af(), Pn);
        AddIfNotEmpty(list, obfuscator.ce.aG(), Pl);
        AddIfNotEmpty(list, obfuscator.ce.ag(), Pname);
        AddIfNotEmpty(list, obfuscator.ce.aH(), Mfr);
        AddIfNotEmpty(list, obfuscator.ce.ah(), Cc);
        AddIfNotEmpty(list, obfuscator.ce.aI(), Lc);
        AddIfNotEmpty(list, obfuscator.ce.ai(), MainR);
        AddIfNotEmpty(list, obfuscator.ce.aJ(), SubR);
        AddIfNotEmpty(list, obfuscator.ce.aj(), Reason);
        AddIfNotEmpty(list, obfuscator.ce.aK(), Context);
        AddIfNotEmpty(list, obfuscator.ce.ak(), Comments);
        AddIfNotEmpty(list, obfuscator.ce.aL(), Fusion);
        AddIfNotEmpty(list, obfuscator.ce.al(), appVer);
        AddIfNotEmpty(list, obfuscator.ce.aM(), subcontext);

        return string.Join(obfuscator.ce.am(), list);
    }

    private static void AddIfNotEmpty(List<string> list, string key, string value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            // Only the value is escaped with Uri.EscapeDataString, so "a b&c" becomes "a%20b%26c";
            // the key and separator are added as they are. Null and empty values add nothing.
            list.Add(key + obfuscator.ce.aN() + Uri.EscapeDataString(value));
        }
    }
}
