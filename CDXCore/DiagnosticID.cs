using System;
using System.Text;
using System.Threading.Tasks;
using CDXCore.Interfaces;
using IXVEVO.Vision.Utils.Logging;

namespace CDXCore.BaseClasses
{
    /// <summary>
    /// Pass and fail IDs of one task response: an encoded record of test, result code and time.
    /// A response whose result code has the pass severity (2) gets a PassID, any other a FailID.
    /// </summary>
    public class DiagnosticID
    {
        /// <summary>
        /// WinDiags test identity that goes into the pass and fail IDs.
        /// </summary>
        public class WinDiagsVersionInfo
        {
            public int TestId { get; set; }

            public int TestType { get; set; }

            public Version Version { get; set; } = new Version(1, 0);
        }

        private readonly ILogger logger;
        private readonly ITaskResponse response;
        private readonly ReturnCode returnCode;
        private readonly IWinDiagsEncoder encoder;
        private readonly WinDiagsVersionInfo versionInfo;
        private readonly IAppMetaData appMetaData;

        public DiagnosticID(ILogger logger, ITaskResponse response, ReturnCode returnCode, IWinDiagsEncoder encoder)
            : this(logger, response, returnCode, encoder, null, new AppMetaData())
        {
        }

        public DiagnosticID(ILogger logger, ITaskResponse response, ReturnCode returnCode, IWinDiagsEncoder encoder, WinDiagsVersionInfo versionInfo, IAppMetaData appMetaData)
        {
            this.logger = logger;
            this.response = response;
            this.returnCode = returnCode;
            this.encoder = encoder;
            this.versionInfo = versionInfo ?? new WinDiagsVersionInfo();
            this.appMetaData = appMetaData;
        }

        public string PassID { get; private set; } = string.Empty;

        public string FailID { get; private set; } = string.Empty;

        public bool IsPass => response != null && Math.Abs(response.ResultCode) / 100000000 == 2;

        public async Task PopulateIDs()
        {
            string code = string.IsNullOrEmpty(returnCode?.WinDiagsCode) ? (response?.ResultCode.ToString() ?? "0") : returnCode.WinDiagsCode;
            DateTime time = response != null && response.EndTime != DateTime.MinValue ? response.EndTime : DateTime.UtcNow;
            string record = string.Join("|",
                versionInfo.TestId.ToString("D2"),
                versionInfo.TestType.ToString("D2"),
                versionInfo.Version,
                code,
                appMetaData?.AppVersion ?? string.Empty,
                time.ToString("yyyyMMddHHmm"));
            string id = encoder != null ? await encoder.EncodeAsync(record) : record;
            if (IsPass)
            {
                PassID = id;
                FailID = string.Empty;
            }
            else
            {
                FailID = id;
                PassID = string.Empty;
            }
            logger?.Dbg3(0, $"DiagnosticID {record} -> {id}", 0);
        }
    }

    /// <summary>
    /// Encodes a record as a WinDiags ID: Base32 (RFC 4648 alphabet, no padding) of its UTF-8
    /// bytes followed by a 4-character checksum.
    /// </summary>
    public class WinDiagsEncoder : IWinDiagsEncoder
    {
        private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
        private readonly ILogger logger;

        public WinDiagsEncoder(ILogger logger)
        {
            this.logger = logger;
        }

        public Task<string> EncodeAsync(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data ?? string.Empty);
            var text = new StringBuilder();
            int buffer = 0, bits = 0;
            foreach (byte b in bytes)
            {
                buffer = (buffer << 8) | b;
                bits += 8;
                while (bits >= 5)
                {
                    text.Append(Alphabet[(buffer >> (bits - 5)) & 31]);
                    bits -= 5;
                }
            }
            if (bits > 0)
            {
                text.Append(Alphabet[(buffer << (5 - bits)) & 31]);
            }
            ushort sum = 0;
            foreach (byte b in bytes)
            {
                sum = (ushort)((sum << 1 | sum >> 15) ^ b);
            }
            text.Append(sum.ToString("X4"));
            return Task.FromResult(text.ToString());
        }
    }
}
