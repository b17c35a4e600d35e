/*
 * Runs one DNS diagnostic through an injected checker. It lists the configured DNS servers for the
 * log, tests name resolution against a looked-up name, and asks whether stale entries exist. The
 * two boolean outcomes select Passed or one of three Warning codes, and any exception from the
 * checker becomes an Error response. Cancellation is honoured only before work starts, and the
 * method completes synchronously, returning its response in a finished task.
 */
using App.Strings;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Newtonsoft.Json.Linq;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using StatusId = CDXCore.StatusId;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Tests
{
    public class StaleDNSTest : ICDXTask<object, ITaskResponse, ITaskMetaData>
    {
        /// <summary>
        /// Parsed by MetaData on each read, so it must remain a valid GUID string.
        /// </summary>
        private const string _taskGuid = "6c87f533-8d94-4f94-b3df-d9c902753b28";
        private readonly IDNSChecker _dnsChecker;

        private const string DiagnosticCancelledMessage = "Diagnostic cancelled";
        private const string NoStaleDnsEntriesDetectedMessage = "No stale DNS entries detected";
        private const string DnsServersFoundLogFormat = "Found {0} DNS server(s): {1}";
        private const string DnsFunctioningProperlyLog = "DNS is functioning properly with no stale entries detected";
        private const string DnsResolutionFailedAndStaleMessage = "DNS resolution is failing and stale DNS entries were detected. DNS cache may need to be flushed.";
        private const string DnsResolutionFailedMessage = "DNS resolution is failing. DNS servers may be unreachable or misconfigured.";
        private const string StaleDnsDetectedMessage = "Stale DNS entries detected. DNS cache may need to be flushed.";
        private const string ErrorCheckingDnsStatusLogPrefix = "Error while checking DNS status. Details: ";
        private const string ErrorCheckingDnsStatusMessagePrefix = "Error while checking DNS status. Details: ";

        public StaleDNSTest() : this(new DNSChecker()) 
        {
        }

        /// <summary>
        /// Must look up text that new Version accepts, or every MetaData read throws.
        /// </summary>
        private readonly string _taskVersion = StringTable.LookupString168();
        public StaleDNSTest(IDNSChecker dnsChecker)
        {
            // Passing a null checker throws here, before ExecuteAsync could catch it and report it
            // as a diagnostic error.
            _dnsChecker = dnsChecker ?? throw new ArgumentNullException(nameof(dnsChecker));
        }

        public ITaskMetaData MetaData
        {
            get
            {
                return new TaskMetaData(
                  taskName: StringTable.LookupString259(),
                  taskDescription: StringTable.LookupString260(),
                  taskId: new Guid(_taskGuid),
                  taskVersion: new Version(_taskVersion));
            }
        }

        public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, object inputArgs)
        {
            DateTime startTime = DateTime.UtcNow;
            StatusId status = StatusId.Passed;
            int resultCode = 0;
            // Remains the message only on the passing path.
            string result = StringTable.LookupString261();

            // An already cancelled token skips all DNS calls and returns Error with code -1.
            if (cancellationToken.IsCancellationRequested)
            {
                status = StatusId.Error;
                resultCode = -1;
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, startTime, status, resultCode, StringTable.LookupString235()));
            }

            try
            {
                progress?.Report(10);
                // Used only to log the server count and the servers joined with the shared
                // separator; the result does not depend on it.
                var dnsServers = _dnsChecker.GetConfiguredDNSServers();
                CDXCmnData.GetInstance().LogOut.Normal(58, string.Format(StringTable.LookupString262(), dnsServers.Count, string.Join(StringTable.LookupString189(), dnsServers)));

                progress?.Report(30);
                // The name to resolve comes from the string table.
                bool dnsResolutionWorks = _dnsChecker.TestDNSResolution(StringTable.LookupString263());

                progress?.Report(60);
                bool staleDns = _dnsChecker.HasStaleDNSEntries();

                progress?.Report(90);
                // Either a failed resolution or stale entries gives Warning; only working
                // resolution with no stale entries falls through to Passed.
                if (staleDns || !dnsResolutionWorks)
                {
                    status = StatusId.Warning;
                    // The combined case is tested first, because otherwise the resolution-only
                    // branch would catch it and give 1008 instead of 1009.
                    if (!dnsResolutionWorks && staleDns)
                    {
                        resultCode = 1009; // DNS resolution and stale entries detected
                        result = StringTable.LookupString264();
                    } 
                    else if (!dnsResolutionWorks)
                    {
                        resultCode = 1008; // DNS resolution failed
                        result = StringTable.LookupString265();
                    }
                    else
                    {
                        // Reached only when resolution works but stale entries were found.
                        resultCode = 1007;
                        result = StringTable.LookupString266();
                    }
                    // The selected message is logged and returned unchanged.
                    CDXCmnData.GetInstance().LogOut.Warn(66,result);
                }
                else
                {
                    CDXCmnData.GetInstance().LogOut.Normal(59, StringTable.LookupString267());
                }
            }
            catch (Exception ex)
            {
                // The full exception text, with its stack trace, goes to the log, and only
                // ex.Message goes into the response, each behind the same looked-up prefix.
                CDXCmnData.GetInstance().LogOut.Error(76, StringTable.LookupString268() + ex.ToString());
                status = StatusId.Error;
                // 1010 separates a failed check from the 1007 to 1009 findings.
                resultCode = 1010; // Error during DNS check
                result = StringTable.LookupString268() + ex.Message;
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(
                    MetaData,
                    startTime,
                    status,
                    resultCode,
                    result));
            }
            // Shared exit for the Passed and Warning outcomes.
            progress?.Report(100);
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(
                MetaData,
                startTime,
                status,
                resultCode,
                result));
        }
    }
}
