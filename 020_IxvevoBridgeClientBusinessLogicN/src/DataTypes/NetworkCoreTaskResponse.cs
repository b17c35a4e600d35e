/*
 * Immutable result of a network task: every value is fixed in the constructor and exposed only
 * through read-only properties.
 */
using CDXCore;
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;

public class NetworkCoreTaskResponse : ITaskResponse
{
    private readonly ITaskMetaData _taskMetaData;
    private readonly DateTime _startTime;
    private readonly DateTime _endTime;
    private readonly StatusId _statusId;
    private readonly int _resultCode;
    private readonly string _resultDescription;

    public ITaskMetaData TaskMetaData => _taskMetaData;
    public DateTime StartTime => _startTime;
    public DateTime EndTime => _endTime;
    public StatusId StatusId => _statusId;
    public int ResultCode => _resultCode;
    public string ResultDescription => _resultDescription;

    public NetworkCoreTaskResponse(ITaskMetaData taskMetaData,
        DateTime startTimeUTC,
        StatusId returnStatus,
        int returnValue,
        string returnDescription)
    {
        _taskMetaData = taskMetaData ?? throw new ArgumentNullException(nameof(taskMetaData));
        _startTime = startTimeUTC;
        // The end time is read from the clock at construction, so it records when the response was
        // built rather than a value the caller passes in.
        _endTime = DateTime.UtcNow;
        _resultCode = returnValue;
        // A null description is stored as an empty string.
        _resultDescription = returnDescription ?? string.Empty;
        _statusId = returnStatus;
    }
}
