/*
 * Reads one test result from the EFI mount point, drawing TEST elements stamped with a time from a
 * history file parsed as XML and timestamped lines from a trace log. Given a staging time, the
 * constructor takes the first TEST element later than that time and the trace lines from that time
 * on. Without a staging time, it takes the first element in the default history file and uses that
 * element's time as the staging time. The Lookup properties then read Operation ResultValue
 * attributes from the chosen element.
 */
namespace ToolFrameworkPackage.Uefi;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using static ary.auo;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class UefiResult
{
    [JsonProperty]
    public DateTime StagingTime { get; }

    public List<string> Trace { get; private set; } = [];

    public string SequenceId => Element?.Attribute(AT.Id)?.Value ?? NOTAVAILABLE;
    /// <summary>
    /// Each Lookup property yields NOTAVAILABLE when no element was found or no Operation matches,
    /// and an empty string when the matching Operation has no ResultValue.
    /// </summary>
    public string LookupFirst => GetElementText(AT.Result);
    public string LookupSecond => GetElementText(AT.Status);
    public string LookupThird => GetElementText(AT.Time);
    public string LookupFourth => GetElementText(AT.ErrorCode);
    public string LookupFifth => GetElementText(AT.ResultDetail);

    [JsonProperty]
    public XElement? Element { get; set; }

    public UefiResult(SystemMountPoint efi, DateTime? stagingTime = null)
    {
        if (stagingTime.HasValue)
        {
            StagingTime = stagingTime.Value;
            Trace = GetTraceSince(efi, stagingTime.Value);
            Element = GetCeementElement(efi, stagingTime.Value);
        }
        else
        {
            // The first parsed history element supplies both the result and the staging time; if
            // there is none, StagingTime stays DateTime.MinValue and Trace stays empty.
            DateTime? stagingTimeValue = DateTime.MinValue;
            Element = decode(efi, out stagingTimeValue);
            StagingTime = stagingTimeValue != null ? stagingTimeValue.GetValueOrDefault() : DateTime.MinValue;
            if (stagingTimeValue != null)
                Trace = GetTraceSince(efi, stagingTimeValue.Value);
        }
    }

    List<string> GetTraceSince(SystemMountPoint efi, DateTime dateTime)
    {
        var traces = new List<string>();
        if (!efi.FileExists(SystemDiagsVariables.H))
        {
            return traces;
        }

        // Only lines starting with a 19-character timestamp in DateTimeFormat are considered;
        // lines at or after the given time are collected up to and including the first one
        // containing AT.TestStart.
        var charCount = 19;
        var logLines = efi.ReadAllLines(SystemDiagsVariables.H);

        foreach (var line in logLines)
        {
            if (line.Length >= charCount && DateTime.TryParseExact(line.Substring(0, charCount), SystemDiagsVariables.DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var ts) && ts >= dateTime)
            {
                traces.Add(line);
                if (line.Contains(AT.TestStart))
                {
                    break;
                }
            }
        }
        return traces;
    }

    /// <summary>
    /// Returns the ResultValue of the first Operation descendant whose OperationId equals value, so
    /// duplicate ids resolve to the earliest one in document order.
    /// </summary>
    string GetElementText(XElement? element, string value)
    {
        if (element == null)
            return NOTAVAILABLE;
        var descendants = element.Descendants(AT.Operation);
        foreach (var descendant in descendants)
        {
            var descendantOperationId = descendant.Attribute(AT.OperationId)?.Value ?? string.Empty;
            if (descendantOperationId.Equals(value))
                return descendant.Attribute(AT.ResultValue)?.Value ?? string.Empty;
        }
        return NOTAVAILABLE;
    }

    string GetElementText(string value)
    {
        return GetElementText(Element, value);
    }

    List<KeyValuePair<DateTime, XElement>> GetElements(SystemMountPoint efi, string path = "efi\\Contoso\\SystemDiags\\SystemDiagsCeeHistory.log")
    {
        var nodeTree = new List<KeyValuePair<DateTime, XElement>>();
        if (!efi.FileExists(path))
        {
            return nodeTree;
        }

        var ceeDocument = XDocument.Parse(efi.ReadAllText(path));
        var ceeElements = ceeDocument.Descendants(AT.Test);
        foreach (var element in ceeElements)
        {
            // Each TEST element's time is its Time operation's value; elements whose time does not
            // parse are skipped, and the rest keep their document order.
            var time = GetElementText(element, AT.Time);
            DateTime dateTime = DateTime.MaxValue;
            if (DateTime.TryParse(time, CultureInfo.InvariantCulture, out dateTime))
            {
                nodeTree.Add(new KeyValuePair<DateTime, XElement>(dateTime, element));
            }
        }

        return nodeTree;
    }

    public XElement? GetCeementElement(SystemMountPoint efi, DateTime staging)
    {
        XElement? element = null;
        var ceeNodes = GetElements(efi, SystemDiagsVariables.I);

        if (ceeNodes.Count() == 0)
        {
            return element;
        }

        for (var i = 0; i < ceeNodes.Count(); i++)
        {
            var node = ceeNodes.ElementAt(i);
            // The comparison is strict and the nodes are unsorted, so the first later node in file
            // order wins; with times 10:00, 10:05 and 10:03 and a staging time of 10:01, the 10:05
            // node is chosen.
            if (node.Key > staging)
            {
                element = ceeNodes.ElementAt(i).Value;
                break;
            }
        }

        return element;
    }

    XElement? decode(SystemMountPoint efi, out DateTime? dateTime)
    {
        dateTime = default;
        XElement? element = null;
        var ceeNodes = GetElements(efi);
        if (ceeNodes.Count == 0)
        {
            return element;
        }

        dateTime = ceeNodes.ElementAt(0).Key;
        return ceeNodes.ElementAt(0).Value;
    }
}
