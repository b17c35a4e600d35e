/*
 * Flushes the DNS resolver cache through an IDNSCacheFlusher and turns the outcome into a
 * NetworkCoreTaskResponse holding a StatusId, a numeric code and a message. The parameterless
 * constructor supplies a DNSCacheFlusher, while the other accepts any flusher and rejects null.
 * ExecuteAsync does all its work synchronously and returns an already completed task, reporting
 * progress 100 on every exit path. Each response embeds a freshly built MetaData and the UTC time
 * taken on entry.
 */
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities;
using StatusId = CDXCore.StatusId;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Tasks;

/// <summary>
/// Task that flushes the Windows DNS resolver cache.
/// </summary>
public class FlushDNSCacheTask : ICDXTask<object, ITaskResponse, ITaskMetaData>
{
    /// <summary>
    /// Parsed with new Guid in MetaData on every read, so it must remain a valid GUID string or
    /// that getter throws FormatException.
    /// </summary>
    private const string _taskGuid = "a7f9e2c4-6b8d-4e1f-9a3c-d5b7e8f1c2a4";
    /// <summary>
    /// Displayable status messages.
    /// </summary>
    private const string TaskCancelledMessage = "Task cancelled";
    private const string DnsCacheFlushNotRequiredMessage = "DNS cache flush not required";
    private const string AttemptingToFlushDnsCacheLog = "Attempting to flush DNS cache...";
    private const string DnsCacheFlushedSuccessMessage = "DNS cache flushed successfully";
    private const string FailedToFlushDnsCacheMessage = "Failed to flush DNS cache";
    private const string InsufficientPermissionsMessage = "Insufficient permissions to flush DNS cache. Administrator rights may be required.";

    /// <summary>
    /// Diagnostic failure strings.
    /// </summary>
    private const string InsufficientPermissionsLogPrefix = "Insufficient permissions to flush DNS cache. Details: ";
    private const string ErrorFlushingDnsCacheLogPrefix = "Error while flushing DNS cache. Details: ";
    private const string ErrorFlushingDnsCacheMessagePrefix = "Error while flushing DNS cache. Details: ";
    /// <summary>
    /// Parsed with new Version in MetaData, so it must keep a dotted numeric form such as 2.9.11.
    /// </summary>
    private readonly string _taskVersion = "2.9.11";
    private readonly IDNSCacheFlusher _dnsCacheFlusher;

    public FlushDNSCacheTask() : this(new DNSCacheFlusher())
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FlushDNSCacheTask"/> class.
    /// </summary>
    /// <param name="dnsCacheFlusher">The DNS cache flusher to use.</param>
    public FlushDNSCacheTask(IDNSCacheFlusher dnsCacheFlusher)
    {
        _dnsCacheFlusher = dnsCacheFlusher ?? throw new ArgumentNullException(nameof(dnsCacheFlusher));
    }

    /// <summary>
    /// Builds a new TaskMetaData on each access; every response below calls it again rather than
    /// reusing one instance.
    /// </summary>
    public ITaskMetaData MetaData => 
        new TaskMetaData("Flush DNS Cache Task", "Flushes the Windows DNS resolver cache to resolve DNS resolution issues", new Guid(_taskGuid), new Version(_taskVersion));

    public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int>? progress, object? inputArgs)
    {
        // Taken before the cancellation check, so even a cancelled response records when the call
        // started.
        var createdDTS = DateTime.UtcNow;
        StatusId taskStatus = StatusId.Success;
        int taskStatusCode = 0;
        string taskStatusMessage = StatusMessages.Success;

        // Check for cancellation early
        if (cancellationToken.IsCancellationRequested)
        {
            taskStatus = StatusId.Cancelled;
            // -1 marks cancellation, apart from the 10xx result codes; cancellation is checked
            // only here, before any work begins.
            taskStatusCode = -1;
            progress?.Report(100);
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, TaskCancelledMessage));
        }

        try
        {
            // Progress runs 25 before the flush, 75 after it returns, and 100 just before
            // whichever return is taken.
            progress?.Report(25);

            CDXCmnData.GetInstance().LogOut.Normal(61, AttemptingToFlushDnsCacheLog);

            // No cancellation token is passed, so a flush that has started runs to completion.
            bool flushSuccessful = _dnsCacheFlusher.FlushDNSCache();

            progress?.Report(75);

            if (flushSuccessful)
            {
                // A successful flush is reported as StatusId.DevicesFound with code 1011, not
                // StatusId.Success, so callers must read DevicesFound as success here.
                taskStatus = StatusId.DevicesFound; // Completed successfully
                taskStatusCode = 1011;
                taskStatusMessage = DnsCacheFlushedSuccessMessage;
                
                CDXCmnData.GetInstance().LogOut.Normal(62, taskStatusMessage);
            }
            else
            {
                // A false return becomes StatusId.Cancelled with code 1012, the same code the
                // general exception path uses; only the message tells them apart.
                taskStatus = StatusId.Cancelled;
                taskStatusCode = 1012;
                taskStatusMessage = FailedToFlushDnsCacheMessage;
                
                CDXCmnData.GetInstance().LogOut.Error(80, taskStatusMessage);
            }
        }
        catch (UnauthorizedAccessException ex)
        {
            // This handler precedes the general one, so permission failures get code 1006 and a
            // fixed user message; the full exception text goes only to the log.
            CDXCmnData.GetInstance().LogOut.Error(81, InsufficientPermissionsLogPrefix + ex.ToString());
            
            taskStatus = StatusId.Cancelled;
            taskStatusCode = 1006; // Insufficient permissions
            taskStatusMessage = InsufficientPermissionsMessage;

            progress?.Report(100);
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, taskStatusMessage));
        }
        catch (Exception ex)
        {
            CDXCmnData.GetInstance().LogOut.Error(82, ErrorFlushingDnsCacheLogPrefix + ex.ToString());
            
            taskStatus = StatusId.Cancelled;
            taskStatusCode = 1012;
            // The log above keeps ex.ToString() with its stack trace; the response message appends
            // only ex.Message.
            taskStatusMessage = ErrorFlushingDnsCacheMessagePrefix + ex.Message;

            progress?.Report(100);
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, taskStatusMessage));
        }

        progress?.Report(100);
        return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, taskStatusMessage));
    }
}
