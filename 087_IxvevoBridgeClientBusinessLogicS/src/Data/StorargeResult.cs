/*
 * Carries the outcome of one storage operation: a success flag, message, return code, state text
 * and progress, plus optional test details and a drive snapshot. StorageTestData groups LBA
 * values, self-test status, timings and raw read error details from a single run.
 */
using System;
using IXVEVO.Vision.Models.CDX;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data
{
    public class StoargeResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ReturnCode { get; set; }

        public string State { get; set; }

        public int Progress { get; set; }

        /// <summary>
        /// Neither reference property is set by default, so readers must null-check StorageTestData
        /// and DriveInfo before use.
        /// </summary>
        public StorageTestData StorageTestData { get; set; }

        public StorageDriveInfo DriveInfo { get; set; }
    }

    public class StorageTestData
    {
        public UInt32 FailingLba { get; set; }

        public UInt32 Lba { get; set; }

        public UInt64 LifeTimestamp { get; set; }

        public byte SelfTestStatus { get; set; }

        public int LatestIndex { get; set; }

        public double PollTime { get; set; }

        public double TestTime { get; set; }

        public double MaxAllowedTime { get; set; }

        public int ExecStatusNibble { get; set; }

        public int readGetLastErrorNumber { get; set; }

        public string readGetLastErrorMessage { get; set; }

        public int readFileExOverlappedErrorCode { get; set; }

        public int numberOfBytesTransferred { get; set; }

        public int overlappedOffset { get; set; }

        public int overlappedOffsetHigh { get; set; }
    }
}
