using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;
using StatusId = CDXCore.StatusId;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL
{
    /// <summary>
    /// Name, description and id of the wireless wireless module test diagnostic.
    /// </summary>
    public class WirelessModuleDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName { get; } = "Wireless Module Test";
        public string TaskDescription { get; } = "Checks that the wireless module is present and working.";
        public Guid TaskGuid { get; } = new Guid("8d0e6a52-3f4b-4c1e-9a57-2b6f0c1d7e41");
        public Version TaskVersion { get; } = Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
    }

    /// <summary>
    /// Result of one wireless wireless module test task run on one NIC, as the task factory's tasks return it.
    /// </summary>
    public class WirelessModuleTaskResponse : ITaskResponse
    {
        public WirelessModuleTaskResponse()
        { }

        public WirelessModuleTaskResponse(ITaskMetaData taskMetaData, DateTime start, DateTime stop, int resultCode,
            string resultDescription, StatusId statusId, string duid = "", ITelemetryEvent eventData = null)
        {
            TaskMetaData = taskMetaData;
            StartTime = start;
            EndTime = stop;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
            StatusId = statusId;
            DUID = duid;
            Event = eventData;
        }

        public ITaskMetaData TaskMetaData { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int ResultCode { get; set; }
        public string ResultDescription { get; set; }
        public StatusId StatusId { get; set; }
        public string DUID { get; set; } = string.Empty;
        public string PassId { get; set; } = string.Empty;
        public string FailId { get; set; } = string.Empty;
        public ITelemetryEvent Event { get; set; }
    }

    /// <summary>
    /// Overall outcome of a wireless wireless module test run, either given directly or merged from the
    /// task responses the way the other NIC diagnostics merge them.
    /// </summary>
    public class WirelessModuleOverAllDiagnosticResponse : ITaskResponse
    {
        public ITaskMetaData TaskMetaData { get; } = new WirelessModuleDiagnosticMetaData();

        public WirelessModuleOverAllDiagnosticResponse(DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription)
        {
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
        }

        public WirelessModuleOverAllDiagnosticResponse(DateTime start, DateTime stop, IList<ITaskResponse> taskResponses)
        {
            StartTime = start;
            EndTime = stop;
            var merged = new ROMOverAllDiagnosticResponse(start, stop, taskResponses);
            StatusId = merged.StatusId;
            ResultCode = merged.ResultCode;
            ResultDescription = merged.ResultDescription;
        }

        public DateTime StartTime { get; }
        public DateTime EndTime { get; }
        public StatusId StatusId { get; }
        public int ResultCode { get; }
        public string ResultDescription { get; }
    }

    /// <summary>
    /// Task responses and overall response of a wireless wireless module test run.
    /// </summary>
    public class WirelessModuleDiagnosis : IDiagnosis
    {
        public WirelessModuleDiagnosis(IList<ITaskResponse> taskResponses, ITaskResponse diagResponse = null)
        {
            TaskResponses = taskResponses ?? new List<ITaskResponse>();
            OverallDiagnosticResponse = diagResponse;
        }

        public ITaskMetaData DiagnosticMetaData => new WirelessModuleDiagnosticMetaData();
        public IList<ITaskResponse> TaskResponses { get; }
        public ITaskResponse OverallDiagnosticResponse { get; }
    }

    /// <summary>
    /// Name, description and id of the wireless wireless stress test diagnostic.
    /// </summary>
    public class WirelessDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName { get; } = "Wireless Stress Test";
        public string TaskDescription { get; } = "Stresses the wireless connection of the NIC.";
        public Guid TaskGuid { get; } = new Guid("b43c9e17-6d25-4f80-8e3a-5a1d2c7f9b06");
        public Version TaskVersion { get; } = Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
    }

    /// <summary>
    /// Result of one wireless wireless stress test task run on one NIC, as the task factory's tasks return it.
    /// </summary>
    public class WirelessStressTaskResponse : ITaskResponse
    {
        public WirelessStressTaskResponse()
        { }

        public WirelessStressTaskResponse(ITaskMetaData taskMetaData, DateTime start, DateTime stop, int resultCode,
            string resultDescription, StatusId statusId, string duid = "", ITelemetryEvent eventData = null)
        {
            TaskMetaData = taskMetaData;
            StartTime = start;
            EndTime = stop;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
            StatusId = statusId;
            DUID = duid;
            Event = eventData;
        }

        public ITaskMetaData TaskMetaData { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int ResultCode { get; set; }
        public string ResultDescription { get; set; }
        public StatusId StatusId { get; set; }
        public string DUID { get; set; } = string.Empty;
        public string PassId { get; set; } = string.Empty;
        public string FailId { get; set; } = string.Empty;
        public ITelemetryEvent Event { get; set; }
    }

    /// <summary>
    /// Overall outcome of a wireless wireless stress test run, either given directly or merged from the
    /// task responses the way the other NIC diagnostics merge them.
    /// </summary>
    public class WirelessStressOverAllDiagnosticResponse : ITaskResponse
    {
        public ITaskMetaData TaskMetaData { get; } = new WirelessDiagnosticMetaData();

        public WirelessStressOverAllDiagnosticResponse(DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription)
        {
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
        }

        public WirelessStressOverAllDiagnosticResponse(DateTime start, DateTime stop, IList<ITaskResponse> taskResponses)
        {
            StartTime = start;
            EndTime = stop;
            var merged = new ROMOverAllDiagnosticResponse(start, stop, taskResponses);
            StatusId = merged.StatusId;
            ResultCode = merged.ResultCode;
            ResultDescription = merged.ResultDescription;
        }

        public DateTime StartTime { get; }
        public DateTime EndTime { get; }
        public StatusId StatusId { get; }
        public int ResultCode { get; }
        public string ResultDescription { get; }
    }

    /// <summary>
    /// Task responses and overall response of a wireless wireless stress test run.
    /// </summary>
    public class WirelessStressDiagnosis : IDiagnosis
    {
        public WirelessStressDiagnosis(IList<ITaskResponse> taskResponses, ITaskResponse diagResponse = null)
        {
            TaskResponses = taskResponses ?? new List<ITaskResponse>();
            OverallDiagnosticResponse = diagResponse;
        }

        public ITaskMetaData DiagnosticMetaData => new WirelessDiagnosticMetaData();
        public IList<ITaskResponse> TaskResponses { get; }
        public ITaskResponse OverallDiagnosticResponse { get; }
    }
}
