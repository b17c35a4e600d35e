/*
 * Summarizes a telemetry upload: history records become UefiTelemetrySummary entries in dropped
 * and uploaded lists, and the record takes its sequence id and start time from the uploaded entry
 * with the latest start time. AsTelemetrySummaryEvent serializes the record to indented JSON as a
 * one-element array; because the lists and the last summary are JsonIgnore, only the id, start
 * time, paths and upload time are written.
 */
namespace ToolFrameworkPackage.Uefi;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml;

using Newtonsoft.Json;

using static ary.auo;
using static System.IO.Path;

public class UefiTelemetrySummary
{
    public int SequenceId { get; set; }
    public string TestName { get; set; }
    public DateTime StartTime { get; set; }
    public string Result { get; set; } = NOTAVAILABLE;

    public UefiTelemetrySummary(UefiHistoryRecord? record)
    {
        // A null record gives sequence -1, the UNDEFINED name, DateTime.MinValue and the
        // NOTAVAILABLE result.
        SequenceId = record?.SequenceId ?? -1;
        TestName = record?.ToolNameInvariant ?? UNDEFINED;
        StartTime = record?.StartTime ?? DateTime.MinValue;
        if (record != null)
        {
            Result = $"{record?.Result}{TV.H}{record?.UefiResult}{TV.I}";
        }
    }
}

public class UefiTelemetryUploadSummaryRecord
{
    public int SequenceId { get; set; }
    public DateTime StartTime { get; set; }

    [JsonIgnore]
    public List<UefiTelemetrySummary> Dropped { get; set; } = new();
    [JsonIgnore]
    public List<UefiTelemetrySummary> Uploaded { get; set; } = new();
    [JsonIgnore]
    public UefiTelemetrySummary LastUploadedSummary { get; set; } = new(null);

    public string CEEmentPath { get; set; } = string.Empty;
    public string TracePath { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to the local time when the record is constructed.
    /// </summary>
    public DateTime UploadTime { get; set; } = DateTime.Now;

    public UefiTelemetryUploadSummaryRecord(string ceePath, string tracePath)
    {
        CEEmentPath = ceePath;
        TracePath = tracePath;
    }
    public UefiTelemetryUploadSummaryRecord()
    { }

    public string[] AsTelemetrySummaryEvent()
    {
        var content = JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        return [content];
    }
    public bool HasUpload()
    {
        return Uploaded.Any();
    }
    public void AddDropped(List<UefiHistoryRecord> records)
    {
        foreach (var record in records)
        {
            Dropped.Add(new UefiTelemetrySummary(record));
        }
    }
    public void AddUploaded(List<UefiHistoryRecord> records)
    {
        foreach (var record in records)
        {
            Uploaded.Add(new UefiTelemetrySummary(record));
        }

        // Uploaded accumulates across calls, so the latest entry is chosen from all summaries
        // added so far. Aggregate keeps the earlier entry on equal start times. With no uploads,
        // the placeholder gives SequenceId -1 and DateTime.MinValue.
        LastUploadedSummary = new(null);
        if (Uploaded.Any())
            LastUploadedSummary = Uploaded.Aggregate((a, b) => a.StartTime > b.StartTime ? a : b);
        SequenceId = LastUploadedSummary.SequenceId;
        StartTime = LastUploadedSummary.StartTime;
    }
}
