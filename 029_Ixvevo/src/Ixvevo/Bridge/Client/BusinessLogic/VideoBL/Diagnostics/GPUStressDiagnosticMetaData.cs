/*
 * Supplies the GPU stress diagnostic's name, description and identifier from string-table text,
 * and reports the running assembly's version, or 1.0.0 when that is null.
 */
using System;
using System.Reflection;
using App.Strings;
using CDXCore;
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics;

public class GPUStressDiagnosticMetaData : ITaskMetaData
{
    public string TaskName => StringTable.GetText99();
    public string TaskDescription => StringTable.GetText100();

    public Guid TaskGuid => new(StringTable.GetText101());

    public Version TaskVersion => Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
}
