/*
 * Builds the overall result of a GPU stress run, either from values passed in or by reducing the
 * result codes of the individual task responses to one status. In the second case, the status
 * alone picks the result code and description, which are looked up in OverallVideoResultCodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CDXCore;
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics;

public class GPUStressOverallDiagnosticResponse : ITaskResponse
{
    public ITaskMetaData TaskMetaData { get; }

    public DateTime StartTime { get; }

    public DateTime EndTime { get; }


    public int ResultCode { get; }


    public string ResultDescription { get; }

    public StatusId StatusId { get; }

    public GPUStressOverallDiagnosticResponse(
        ITaskMetaData meta,
        DateTime start,
        DateTime stop,
        StatusId status,
        int resultCode,
        string resultDescription)
    {
        TaskMetaData = meta;
        StartTime = start;
        EndTime = stop;
        StatusId = status;
        ResultCode = resultCode;
        ResultDescription = resultDescription;
    }


    /// <summary>
    /// Integer division keeps only the digits from the millions place up, so 808000005 gives 808.
    /// </summary>
    private static int GetSubCode(int statusValue) => statusValue / 1000000;

    public GPUStressOverallDiagnosticResponse(
        ITaskMetaData meta,
        DateTime start,
        DateTime stop,
        IList<ITaskResponse> taskResponses = null)
    {
        TaskMetaData = meta;
        StartTime = start;
        EndTime = stop;

        // A null list is treated as empty. An empty list sets no flag, so the status falls through
        // to Canceled.
        taskResponses ??= new List<ITaskResponse>();

        // The Any() check is needed because All() is true for an empty sequence. A single null
        // entry makes this false.
        bool isAllError =
            taskResponses.Any() &&
            taskResponses.All(t => t is not null && GetSubCode(t.ResultCode) == 208);

        bool isAnyMissing =
            taskResponses.Any(t => t is not null && GetSubCode(t.ResultCode) == 708);

        bool isAnyFail =
            taskResponses.Any(t => t is not null && GetSubCode(t.ResultCode) == 808);

        StatusId status;
        // The branch order sets precedence: a fail beats a missing result, so an 808 alongside a
        // 708 gives DiagFail. Codes that match none of the three checks end as Canceled.
        if (isAllError)
        {
            status = StatusId.DiagFail;
        }
        else if (isAnyFail)
        {
            status = StatusId.DiagFail;
        }
        else if (isAnyMissing)
        {
            status = StatusId.NotExecuted;
        }
        else
        {
            status = StatusId.Canceled;
        }

        
        // The statuses are the ones OverallVideoResultCodes lists for these codes.
        (int resultCode, string resultDescription) =
            OverallVideoResultCodes.Values[status];

        ResultCode = resultCode;
        ResultDescription = resultDescription;
        StatusId = status;
    }
}
