/*
 * Builds a display copy of a history record by copying its fields one by one, then blanking the
 * failure id when the error code contains "dal" in any letter case; the barcode fields start
 * empty.
 */
using ToolFrameworkPackage;
using System;
using System.Linq;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Copy of a <see cref="HistoryRecord"/> for display. The <see cref="HistoryRecord.FailureId"/> is left empty when the error code marks it to be ignored.
    /// </summary>
    public class DisplayedHistoryRecord : HistoryRecord
    {
        public string PassIdBarCode;
        public string FailureIdBarCode;

        public DisplayedHistoryRecord(HistoryRecord record)
        {
            PassIdBarCode = string.Empty;
            FailureIdBarCode = string.Empty;

            PassID = record.PassID;
            ApplicationStartTime = record.ApplicationStartTime;
            Id = record.Id;
            Instance = record.Instance;
            LogData = record.LogData;
            MetaData = record.MetaData;
            MetaDataType = record.MetaDataType;
            Result = record.Result;
            StartTime = record.StartTime;
            StartTime = record.StartTime;
            StopTime = record.StopTime;
            ToolName = record.ToolName;
            ToolVersion = record.ToolVersion;
            ExecutableVersion = record.ExecutableVersion;
            // Null becomes empty so that the lower-casing check below cannot throw on a record
            // without an error code.
            ErrorCode = record.ErrorCode ?? string.Empty;

            #region ignore HistoryRecord Error Code & FailureId

            // The match is case-insensitive and anywhere in the string: an error code of "XDAL7"
            // gives an empty FailureId, while "ABC" keeps the source record's.
            if (ErrorCode.ToLowerInvariant().Contains("dal")) FailureId = string.Empty;
            else FailureId = record.FailureId;
            
            #endregion
            PostFailureProcessCode = record.PostFailureProcessCode;
            PostFailureProcessText = record.PostFailureProcessText;
            WasHelpful = record.WasHelpful;
        }
    }
}
